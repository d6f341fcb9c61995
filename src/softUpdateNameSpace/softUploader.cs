/*
 * A Windows Forms control that downloads files over HTTP on a background thread, fetches a server
 * XML file listing popups, products, example links and the latest program version, fills a tree
 * with download links and offers to install a newer build. timer1 drives a staged sequence on the
 * UI thread: it starts the XML download once, waits for the result flags and for
 * xmlManage.IsUsingXml to clear, validates and installs the file, parses it, and then compares
 * versions. The worker thread writes the target file, totalLength and the downloadOk/downloadErr
 * flags. timer_download polls the file size on disk to show progress, detect a stall or
 * completion, and call downloaderClose.
 */
using ConfigNameSpace;
using static PrileRex.shareOCX;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using logginNameSpace;

namespace softUpdateNameSpace
{
    public class softUpdate : UserControl
    {
        /// <summary>
        /// Worker thread running download(); a new one replaces it on each downloadCreate call.
        /// </summary>
        Thread t;
        /// <summary>
        /// Read by download() on the worker thread, so it must be set before downloadCreate starts
        /// the thread.
        /// </summary>
        string urlStr = "http://updates.example/PrileRex.xml";
        /// <summary>
        /// Content-Length from the worker's response; it stays 0 until known, and the progress code
        /// treats any value that is not positive as unknown.
        /// </summary>
        long totalLength = 0;
        string filePath = "";
        string fileName = "";
        /// <summary>
        /// File size at the previous timer_download tick; the difference gives bytes per tick,
        /// shown as speed.
        /// </summary>
        long lastSize = 0;
        /// <summary>
        /// Consecutive ticks with no growth; above 50 (about 50 seconds at the 1000 ms interval)
        /// the download is treated as failed.
        /// </summary>
        int downloadSpeedAsZeroCount = 0;
        /// <summary>
        /// Result flags are set by the worker or by stall detection and read by both timers;
        /// downloadCreate resets them, downloaderClose does not, so timer1 can still see the
        /// outcome after cleanup.
        /// </summary>
        bool downloadOk = false;
        bool downloadErr = false;
        /// <summary>
        /// Blocks a second download from the tree or the update prompt; it is set in downloadCreate
        /// and cleared in downloaderClose.
        /// </summary>
        bool IsDownloading = false;
        /// <summary>
        /// Kept in a field so downloaderClose can abort the size request.
        /// </summary>
        WebRequest getSize;

        /// <summary>
        /// Stage flags for timer1_Tick: XML fetch started, XML processed, version prompt shown, and
        /// waiting on the new-version download.
        /// </summary>
        bool HasDownloadedXML = false;
        bool HasDealXML = false;
        bool newVersionNotify = false;
        bool downLoadNewVersion = false;

        private IContainer components = null;
        private TreeView treeView1;
        private System.Windows.Forms.Timer timer1;
        private Button button_fold;
        private GroupBox groupBox_downloader;
        private ProgressBar progressBar1;
        private Button button_startDownload;
        private Label label_fileName;
        private Label label_speed;
        private Label label_progross;
        private Button button_openFolder;
        private TextBox textBox_url;
        private Button button_cancel;
        private System.Windows.Forms.Timer timer_download;
        private Button button1;

        public softUpdate()
        {
            InitializeComponent();
         }

        /// <summary>
        /// Lays the control out from its current size: the downloader on the left half, the tree on
        /// the right minus the fold button. Example at 654x348: group width 327-5=322, tree at
        /// x=327 with width 327-31-10=286, fold button at x=618, y=(348-277)/2=35.
        /// </summary>
        private void softUpdate_Load(object sender, EventArgs e)
        {
            // timer1 starts enabled, so stopping it here means this instance never fetches the XML
            // or checks versions.
            if (!softConfig.IsMeMain) timer1.Enabled = false;
            groupBox_downloader.Width = this.Width / 2 - 5;
            groupBox_downloader.Height = this.Height;
            groupBox_downloader.Location = new Point(0, 0);
            treeView1.Location = new Point(this.Width / 2, 0);
            treeView1.Height = this.Height;
            treeView1.Width = this.Width / 2 - button_fold.Width - 10;
            button_fold.Location = new Point(treeView1.Location.X + treeView1.Width + 5, (this.Height - button_fold.Height) / 2);
            textBox_url.Location = new Point(5, 15);
            textBox_url.Width = groupBox_downloader.Width - 5 - button_startDownload.Width - 8;
            button_startDownload.Location = new Point(textBox_url.Width + textBox_url.Location.X + 4, textBox_url.Location.Y);
            label_fileName.Location = new Point(textBox_url.Location.X, textBox_url.Location.Y + textBox_url.Height + 10);
            label_progross.Location = new Point(textBox_url.Location.X, label_fileName.Location.Y + label_fileName.Height + 10);
            // Integer division: 322/5*4 = 64*4 = 256.
            label_speed.Location = new Point(groupBox_downloader.Width / 5 * 4, label_progross.Location.Y);
            progressBar1.Location = new Point(label_progross.Location.X, label_progross.Location.Y + label_progross.Height + 5);
            progressBar1.Width = groupBox_downloader.Width - progressBar1.Location.X * 2;
            // Centres each button in its half of the group: (161-80)/2 = 40 for cancel, and 40+161
            // = 201 for open folder.
            button_cancel.Location = new Point((groupBox_downloader.Width / 2 - button_cancel.Width) / 2, progressBar1.Location.Y + progressBar1.Height + 10);
            button_openFolder.Location = new Point((groupBox_downloader.Width / 2 - button_openFolder.Width) / 2 + groupBox_downloader.Width / 2, button_cancel.Location.Y);
       }
        
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Leaf nodes carry a URL in Tag and category headers carry "". The softAndDocument
            // parent has no Tag, so ToString throws and the empty catch makes the double-click do
            // nothing.
            try
            {
                if (treeView1.SelectedNode.Tag.ToString() != "")
                {
                    if (!IsDownloading)
                    {
                        urlStr = treeView1.SelectedNode.Tag.ToString();
                        downloadCreate();
                    }
                    else
                    {
                        MessageBox.Show("正在下载文件，请等待或取消当前下载");
                    }
                }
            }
            catch { };
        }
        //检查sever.XML文件是否有安全标志
        private bool securityCheck(string path)
        {
            // Returns true only when the root PrileRexServer has a PrileRexSecurityCheck child
            // whose check attribute equals the fixed token. Malformed XML or a missing node
            // throws, and the catch turns that into false.
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Clearing the resolver stops the loader from fetching external DTDs or entities.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(path);                  
                XmlNode root = xmlDoc.SelectSingleNode("PrileRexServer");
                XmlNode xmlPop = root.SelectSingleNode("PrileRexSecurityCheck");
                XmlElement xmlE = (XmlElement)xmlPop;
                string temp = xmlE.GetAttribute("check");
                if (temp == "PrileRexSecurityCheckOK") return true;
                return false;
            }
            catch { return false; }
        }

        //处理 XML soft&documents 版本检查
        public bool dealXMLFile(string path)
        {
            // Each call appends to mainForm's popup and product arrays and adds tree nodes without
            // clearing either, so a second call duplicates entries. Parse errors and missing
            // soft/document children throw to the caller.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(path);
            XmlNode root = xmlDoc.SelectSingleNode("PrileRexServer");
            XmlNodeList rootChildList = root.ChildNodes; //取得根节点下所有子节点  
            //处理 弹窗,产品 ，四个比赛仿真，和上位机与文档
            foreach (XmlNode n in rootChildList)
            {
                // The root child's name selects a handler; names not listed in the switch are
                // skipped.
                XmlElement xe = (XmlElement)n;
                XmlNodeList nodeList = xe.ChildNodes; //得到总节点下面的所有分支数组
                                                      //电脑弹窗 popup
                switch (xe.Name)
                {
                    case "popup":
                        foreach (XmlNode property in nodeList)
                        { //遍历nodeList  
                            XmlElement xeProperty = (XmlElement)property;
                            // The title, body and url go into the same popupNum slot before it
                            // advances, keeping the three arrays aligned.
                            softConfig.mainForm.popupTileString[softConfig.mainForm.popupNum] = xeProperty.GetAttribute("title");
                            softConfig.mainForm.popupBodyString[softConfig.mainForm.popupNum] = xeProperty.InnerText;
                            softConfig.mainForm.popupUrlString[softConfig.mainForm.popupNum] = xeProperty.GetAttribute("url");
                            softConfig.mainForm.popupNum++;
                        }
                        break;
                    //PrileRex产品
                    case "product":
                        foreach (XmlNode property in nodeList)
                        { //遍历nodeList  
                            XmlElement xeProperty = (XmlElement)property;
                            // The name and url share the productsNum index for the same reason.
                            softConfig.mainForm.productsTileString[softConfig.mainForm.productsNum] = xeProperty.GetAttribute("name");
                            softConfig.mainForm.productsUrlString[softConfig.mainForm.productsNum] = xeProperty.GetAttribute("url");
                            softConfig.mainForm.productsNum++;
                        }
                        break;
                    //视觉识别
                    case "VisualScope":
                        {
                            // The four example categories share one shape: a header with an empty
                            // Tag and one leaf per child, with the name as text, the url in Tag,
                            // and image index 0 normal, 1 selected.
                            TreeNode tNode = new TreeNode("VisualScope"+"例程");
                            tNode.Tag = "";
                            foreach (XmlNode property in nodeList)
                            { //遍历nodeList  
                                XmlElement xeProperty = (XmlElement)property;
                                TreeNode tChildNode = new TreeNode(xeProperty.GetAttribute("name"), 0, 1);
                                tChildNode.Tag = xeProperty.GetAttribute("url");
                                tNode.Nodes.Add(tChildNode);
                            }
                            treeView1.Nodes.Add(tNode);
                            break;
                        }
                    //视线摄像头
                    case "camera":
                        {
                            TreeNode tNode = new TreeNode("camera"+"例程");
                            tNode.Tag = "";
                            foreach (XmlNode property in nodeList)
                            { //遍历nodeList  
                                XmlElement xeProperty = (XmlElement)property;
                                TreeNode tChildNode = new TreeNode(xeProperty.GetAttribute("name"), 0, 1);
                                tChildNode.Tag = xeProperty.GetAttribute("url");
                                tNode.Nodes.Add(tChildNode);
                            }
                            treeView1.Nodes.Add(tNode);
                            break;
                        }
                    //CCD
                    case "ccd":
                        {
                            TreeNode tNode = new TreeNode("ccd" + "例程");
                            tNode.Tag = "";
                            foreach (XmlNode property in nodeList)
                            { //遍历nodeList  
                                XmlElement xeProperty = (XmlElement)property;
                                TreeNode tChildNode = new TreeNode(xeProperty.GetAttribute("name"), 0, 1);
                                tChildNode.Tag = xeProperty.GetAttribute("url");
                                tNode.Nodes.Add(tChildNode);
                            }
                            treeView1.Nodes.Add(tNode);
                            break;
                        }
                    //磁场
                    case "mag":
                        {
                            TreeNode tNode = new TreeNode("mag" + "例程");
                            tNode.Tag = "";
                            foreach (XmlNode property in nodeList)
                            { //遍历nodeList  
                                XmlElement xeProperty = (XmlElement)property;
                                TreeNode tChildNode = new TreeNode(xeProperty.GetAttribute("name"), 0, 1);
                                tChildNode.Tag = xeProperty.GetAttribute("url"); ;
                                tNode.Nodes.Add(tChildNode);
                            }
                            treeView1.Nodes.Add(tNode);
                            break;
                        }
                    //上位机软件-文档
                    case "softAndDocument":
                        {
                            //上位机软件
                            TreeNode parentNode = new TreeNode("PrileRex上位机");
                            // The soft element's version and url become softConfig.NewVersion and
                            // NewVersionUrl, which timer1_Tick compares and downloads.
                            XmlElement tempXmlElement = (XmlElement)n.SelectSingleNode("soft");
                            softConfig.NewVersion = tempXmlElement.GetAttribute("version");
                            softConfig.NewVersionUrl = tempXmlElement.GetAttribute("url");
                            TreeNode softNode = new TreeNode("PrileRex " + softConfig.NewVersion, 0, 1);
                            softNode.Tag = softConfig.NewVersionUrl;
                            parentNode.Nodes.Add(softNode);
                            //文档
                            tempXmlElement = (XmlElement)n.SelectSingleNode("document");
                            TreeNode documentNode = new TreeNode(tempXmlElement.GetAttribute("name"), 0, 1);
                            documentNode.Tag = tempXmlElement.GetAttribute("url");
                            parentNode.Nodes.Add(documentNode);
                            //Add OK
                            treeView1.Nodes.Add(parentNode);                           
                            break;
                        }
                }  
            }
            // Starts expanded, which matches button_fold's initial text.
            treeView1.ExpandAll();
            return true;
        }

        
        /// <summary>
        /// Runs every 1505 ms. Each stage is guarded by its own flag so it runs once, and later
        /// stages wait for earlier ones through IsXmlLoadOk and the download flags.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            
            if (!softConfig.IsMeMain) return;
            //下载XML文件
            if (!HasDownloadedXML)//第一次
            {
                HasDownloadedXML = true;
                // The XML goes through the same downloader, so getFileName saves it as
                // PrileRex.xml in the download folder.
                urlStr = "http://updates.example/PrileRex.xml";
                downloadCreate();
            }
            //处理XML文件
            if (!HasDealXML)
            {
                if (downloadOk || downloadErr)
                {

                    // IsUsingXml starts true and download() clears it after writing, so this waits
                    // until the worker has finished with the file.
                    if (!xmlManage.IsUsingXml)/*currently, XML file is not being written!!!*/ 
                    {
                        // Set before processing so later ticks skip this block. The only reset is
                        // the return for a rejected download with no older file, which makes the
                        // next tick reach the missing-file branch.
                        HasDealXML = true;
                        
                        // A freshly downloaded file replaces the installed copy only if it passes
                        // securityCheck; otherwise it is deleted and the existing copy is used.
                        if (File.Exists(Application.StartupPath + @"\PrileRex下载\PrileRex.xml"))
                        {
                            if (securityCheck(Application.StartupPath + @"\PrileRex下载\PrileRex.xml"))
                            {
                                File.Copy(Application.StartupPath + @"\PrileRex下载\PrileRex.xml", Application.StartupPath + @"\PrileRex.xml", true);
                                File.Delete(Application.StartupPath + @"\PrileRex下载\PrileRex.xml");
                            }
                            else
                            {
                                commandShow1.show("Error", "配置文件异常！\n使用旧文件,多次出现请联系管理员", Color.Red);
                                File.Delete(Application.StartupPath + @"\PrileRex下载\PrileRex.xml");
                                //没有旧文件:下一次处理报告无法找到配置文件
                                if (!File.Exists(Application.StartupPath + @"\PrileRex.xml")) { HasDealXML = false; return; }
                            }
                            // The installed copy is parsed, and IsXmlLoadOk then unlocks the
                            // version stage.
                            dealXMLFile(Application.StartupPath + @"\PrileRex.xml");
                            softConfig.mainForm.IsXmlLoadOk = true;
                        }
                        else if (File.Exists(Application.StartupPath + @"\PrileRex.xml"))
                        {
                            // If the download failed or produced no file, an earlier installed
                            // copy is used.
                            dealXMLFile(Application.StartupPath + @"\PrileRex.xml");
                            softConfig.mainForm.IsXmlLoadOk = true;
                        }
                        else
                        {
                            // With no XML anywhere, it reports the error and calls
                            // loggin.free.Close().
                            commandShow1.show("Error", "严重错误！！", Color.Red);
                            commandShow1.show("Error", "无法找到配置文件", Color.Red);
                            MessageBox.Show("严重错误！\n无法找到配置文件\n软件正在自行关闭");
                            loggin.free.Close();
                        }
                    }//currently is not using XML file!!!
                }//if (downloadOk || downloadErr)
            }
            //检查版本和下载
            if (softConfig.mainForm.IsXmlLoadOk && !newVersionNotify)
            {
                // Set before any MessageBox because WinForms timer ticks keep firing during a
                // modal dialog; otherwise a second prompt could appear.
                newVersionNotify = true;
                // Plain string inequality, so any difference, including an older version string on
                // the server, triggers the prompt.
                if (softConfig.version != softConfig.NewVersion)
                {

                    // Assumes the last segment of NewVersionUrl is PrileRex<version>.exe, the name
                    // getFileName will save. If that file already exists, the flags are forced so
                    // the install prompt below appears in this same tick.
                    if (!File.Exists(Application.StartupPath + @"\PrileRex下载\PrileRex"+softConfig.NewVersion+".exe"))
                    {
                        if (MessageBox.Show("检测到新版本 PrileRex "+softConfig.NewVersion+"\n下载更新获得更多体验吧！", "PrileRex版本更新", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                        {
                            if (!IsDownloading)
                            {
                                urlStr = softConfig.NewVersionUrl;
                                downloadCreate();
                                downLoadNewVersion = true;
                            }
                            else { MessageBox.Show("正在下载文件，请稍后到 软件更新 栏目下载更新"); }
                           

                        }
                    }
                    else { downLoadNewVersion = true; downloadOk = true; }//已经存在文件
                }
            }
           
            if (downLoadNewVersion)
            {
                // downloadOk is cleared at once so the install prompt is shown a single time.
                if (downloadOk)
                {
                    downloadOk = false;
                    if (File.Exists(Application.StartupPath + @"\PrileRex下载\PrileRex" + softConfig.NewVersion + ".exe"))
                    {
                        if (MessageBox.Show("最新版本 PrileRex " + softConfig.NewVersion + " 已经下载到本地\n现在马上更新吗？(请直接覆盖旧版本目录)", "PrileRex版本更新", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                        {
                            // Launches the downloaded installer, then closes this application.
                            Process.Start(Application.StartupPath + @"\PrileRex下载\PrileRex" + softConfig.NewVersion + ".exe");
                            loggin.free.Close();
                        }
                    }
                    else PrileRex.shareOCX.commandShow1.show("Err", "新版本软件下载结束，但没有发现文件，请尝试手动打开！", Color.Red);
                    downLoadNewVersion = false;
                    return;
                }
                // Set either by a worker exception or by stall detection in timer_download_Tick.
                if (downloadErr)
                {
                    downLoadNewVersion = false;
                    PrileRex.shareOCX.commandShow1.show("Err", "软件更新失败，请检查网络连接！", Color.Red);
                } 
            }
        }//timer1 tick

        //折叠
        private void button1_Click(object sender, EventArgs e)
        {
            // Toggles the tree between collapsed and expanded and keeps the button text in step.
            if (button_fold.Text == "折叠")
            {
                treeView1.CollapseAll();
                button_fold.Text = "展开";
            }
            else { treeView1.ExpandAll(); button_fold.Text = "折叠"; }
        }

        /// <summary>
        /// Example: "a/dir/setup.exe" gives "setup.exe". No separator, or a trailing one as in
        /// "a/dir/", gives the sentinel "__Error". Any query text after the last slash stays in the
        /// name.
        /// </summary>
        private string getFileName(string str)
        {
            //文件名取最后一个"/"或"\"之后的部分,保存在下载文件夹之内
            int first = Math.Max(str.LastIndexOf("/"), str.LastIndexOf("\\"));
            if (first != -1 && first != str.Length - 1)
            {
                string temp = str.Substring(first + 1);
                return temp;
            }
            else { return "__Error"; }
        }

        private void button_startDownload_Click(object sender, EventArgs e)
        {
            // Emptiness is tested on the trimmed text, but the untrimmed text is used as the URL.
            // The disabled button prevents a second start.
            if (textBox_url.Text.Trim() != "")
            {
                urlStr = textBox_url.Text;
                downloadCreate();
            }
            else MessageBox.Show("请输入下载连接!");
        }

        private void downloadCreate()
        {
            // Done first so the button cannot start a second download.
            button_startDownload.Enabled = false;
            fileName = getFileName(urlStr);
            if (fileName != "__Error")
            {
                filePath = Application.StartupPath + @"\PrileRex下载";
                DirectoryInfo di = new DirectoryInfo(filePath);
                // The folder must exist before WebClient.DownloadFile writes into it.
                if (!(di.Exists)) di.Create();
                filePath = filePath + @"\" + fileName;
                textBox_url.Text = urlStr;
                label_fileName.Text = "正在下载：" + fileName;
                downloadSpeedAsZeroCount = 0;
                // Flags are reset before the thread starts so a stale result cannot end the new
                // download on the first tick.
                downloadOk = false;
                downloadErr = false;
                t = new Thread(download);
                t.Name = "PrileRexDownloader";
                t.Priority = ThreadPriority.Normal;
                t.Start();
                // Polling begins only once the worker is running, and progress comes solely from
                // this timer.
                timer_download.Enabled = true;
                IsDownloading = true;
                lastSize = 0;
                label_speed.Text = "0KB/s";
                commandShow1.show("Message", fileName + "正在下载", Color.White);
            }
            else
            {
                fileName = "";
                MessageBox.Show("给定的链接无法下载，获取文件名失败\n" + urlStr);
                commandShow1.show("Message", "下载没有建立", Color.Red);
            }
        }

        private void downloaderClose()
        {
            // Called on success, failure and cancel. It stops polling and aborts the request and
            // thread, leaving any partial file in place.
            timer_download.Enabled = false;
            if (getSize != null) getSize.Abort();
            if (t != null) t.Abort();
            downloadSpeedAsZeroCount = 0;
            lastSize = 0;
            totalLength = 0;
            filePath = "";
            fileName = "";
            label_fileName.Text = "没有文件";
            IsDownloading = false;
            button_startDownload.Enabled = true;
        }

        private void timer_download_Tick(object sender, EventArgs e)
        {
            // If the file does not exist yet, the size counts as 0 and so adds to the stall count.
            long fileSizeNow = 0;
            if (File.Exists(filePath))
            {
                FileInfo fi = new FileInfo(filePath);
                fileSizeNow = fi.Length;
                label_progross.Text = getSizeString(fileSizeNow) + "/" + getSizeString(totalLength);
                // Growth over one 1000 ms tick. Example: 2,621,440 - 2,097,152 = 524,288 bytes,
                // shown as "512.00KB/s".
                label_speed.Text = getSizeString(fileSizeNow - lastSize) + "/s";
                if (totalLength > 0)
                {
                    // Multiplying before dividing keeps integer precision: 100*524,288/2,097,152 =
                    // 25, while dividing first would give 0.
                    progressBar1.Value = (int)(progressBar1.Maximum * fileSizeNow / totalLength);
                }
                else progressBar1.Value = 0;
            }
            downloadSpeedAsZeroCount = (fileSizeNow == lastSize) ? (downloadSpeedAsZeroCount + 1) : 0;
            if (totalLength > 0) commandShow1.show("Msg", (fileSizeNow * 100 / totalLength).ToString() + "%", Color.Yellow);

            // Failure is checked first. downloadErr is set after downloaderClose so timer1 also
            // sees a stall as failure.
            if ((downloadSpeedAsZeroCount > 50 && (!downloadOk)) || downloadErr)
            {
                label_speed.Text = "下载失败";
                downloaderClose();
                downloadErr = true;
                PrileRex.shareOCX.commandShow1.show("Message", "下载失败", Color.Red);
            }
            else if (downloadOk)
            {
                label_speed.Text = "下载成功";
                downloaderClose();
                PrileRex.shareOCX.commandShow1.show("Message", "下载成功", Color.Yellow);
            }
            lastSize = fileSizeNow;
        }

        private void download()
        {
           try
           {
                // A separate request reads Content-Length because DownloadFile is synchronous and
                // reports no progress; the UI polls the file instead.
                getSize = WebRequest.Create(urlStr);
                WebResponse rep = getSize.GetResponse();
                totalLength = rep.ContentLength;
                WebClient wc = new WebClient();
                wc.DownloadFile(urlStr, filePath);
                wc.Dispose();
                getSize.Abort();
                downloadOk = true;
            }
            catch
            {
                downloadErr = true;
            }
            //文件写完(成功或失败)，timer1可以读取XML文件
            xmlManage.IsUsingXml = false;
        }
        
        private string getSizeString(long lpSize)
        {
            // Thresholds are 1 MiB and 1 GiB, with two decimals. Example: 1,572,864 gives
            // "1.50MB", and 512 gives "0.50KB". Negative inputs fall into the KB branch.
            if (lpSize < 1048576)
            {
                double temp = (double)lpSize / 1024;
                return temp.ToString("0.00") + "KB";
            }
            else if (lpSize < 1073741824)
            {
                double temp = (double)lpSize / 1024 / 1024;
                return temp.ToString("0.00") + "MB";
            }
            else
            {
                double temp = (double)lpSize / 1024 / 1024 / 1024;
                return temp.ToString("0.00") + "GB";
            }
        }

        //打开下载文件夹
        private void button_openFolder_Click(object sender, EventArgs e)
        {
            // The shell opens the download folder in the file browser.
            Process.Start(Application.StartupPath + @"//PrileRex下载");
        }
        //取消下载
        private void button_cancel_Click(object sender, EventArgs e)
        {
            // The label is set after cleanup; downloaderClose does not change the result flags.
            downloaderClose();
            label_speed.Text = "停止";
        }
        //直接下载
        private void button1_Click_1(object sender, EventArgs e)
        {
            // The shell opens the site in the default browser.
            Process.Start("Http://updates.example");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wiring to note: button_fold uses button1_Click and button1 uses button1_Click_1. timer1
        /// starts enabled, and timer_download stays off until downloadCreate. The positions set
        /// here are overridden by softUpdate_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.treeView1 = new TreeView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button_fold = new Button();
            this.groupBox_downloader = new GroupBox();
            this.button1 = new Button();
            this.button_cancel = new Button();
            this.textBox_url = new TextBox();
            this.button_openFolder = new Button();
            this.label_speed = new Label();
            this.label_progross = new Label();
            this.label_fileName = new Label();
            this.button_startDownload = new Button();
            this.progressBar1 = new ProgressBar();
            this.timer_download = new System.Windows.Forms.Timer(this.components);
            this.groupBox_downloader.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.treeView1.Location = new Point(369, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(234, 348);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1505;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // button_fold
            // 
            this.button_fold.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_fold.Font = new Font("宋体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.button_fold.Location = new Point(613, 29);
            this.button_fold.Name = "button_fold";
            this.button_fold.Size = new Size(31, 277);
            this.button_fold.TabIndex = 1;
            this.button_fold.Text = "折叠";
            this.button_fold.UseVisualStyleBackColor = true;
            this.button_fold.Click += new EventHandler(this.button1_Click);
            // 
            // groupBox_downloader
            // 
            this.groupBox_downloader.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.groupBox_downloader.BackColor = Color.FromArgb(192, 255, 255);
            this.groupBox_downloader.Controls.Add(this.button1);
            this.groupBox_downloader.Controls.Add(this.button_cancel);
            this.groupBox_downloader.Controls.Add(this.textBox_url);
            this.groupBox_downloader.Controls.Add(this.button_openFolder);
            this.groupBox_downloader.Controls.Add(this.label_speed);
            this.groupBox_downloader.Controls.Add(this.label_progross);
            this.groupBox_downloader.Controls.Add(this.label_fileName);
            this.groupBox_downloader.Controls.Add(this.button_startDownload);
            this.groupBox_downloader.Controls.Add(this.progressBar1);
            this.groupBox_downloader.Location = new Point(0, 3);
            this.groupBox_downloader.Name = "groupBox_downloader";
            this.groupBox_downloader.Size = new Size(363, 345);
            this.groupBox_downloader.TabIndex = 2;
            this.groupBox_downloader.TabStop = false;
            this.groupBox_downloader.Text = "下载器";
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.button1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new Point(37, 190);
            this.button1.Name = "button1";
            this.button1.Size = new Size(274, 61);
            this.button1.TabIndex = 8;
            this.button1.Text = "直接去PrileRex官网下载";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click_1);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new Point(37, 140);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(80, 35);
            this.button_cancel.TabIndex = 7;
            this.button_cancel.Text = "取消下载";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new EventHandler(this.button_cancel_Click);
            // 
            // textBox_url
            // 
            this.textBox_url.Location = new Point(8, 20);
            this.textBox_url.Name = "textBox_url";
            this.textBox_url.Size = new Size(266, 21);
            this.textBox_url.TabIndex = 6;
            this.textBox_url.Text = "http://updates.example/PrileRex.xml";
            // 
            // button_openFolder
            // 
            this.button_openFolder.Location = new Point(231, 140);
            this.button_openFolder.Name = "button_openFolder";
            this.button_openFolder.Size = new Size(80, 35);
            this.button_openFolder.TabIndex = 5;
            this.button_openFolder.Text = "打开文件夹";
            this.button_openFolder.UseVisualStyleBackColor = true;
            this.button_openFolder.Click += new EventHandler(this.button_openFolder_Click);
            // 
            // label_speed
            // 
            this.label_speed.AutoSize = true;
            this.label_speed.Location = new Point(322, 80);
            this.label_speed.Name = "label_speed";
            this.label_speed.Size = new Size(35, 12);
            this.label_speed.TabIndex = 4;
            this.label_speed.Text = "0KB/s";
            // 
            // label_progross
            // 
            this.label_progross.AutoSize = true;
            this.label_progross.Location = new Point(6, 80);
            this.label_progross.Name = "label_progross";
            this.label_progross.Size = new Size(47, 12);
            this.label_progross.TabIndex = 3;
            this.label_progross.Text = "0KB/0KB";
            // 
            // label_fileName
            // 
            this.label_fileName.AutoSize = true;
            this.label_fileName.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label_fileName.Location = new Point(6, 54);
            this.label_fileName.Name = "label_fileName";
            this.label_fileName.Size = new Size(57, 12);
            this.label_fileName.TabIndex = 2;
            this.label_fileName.Text = "没有文件";
            // 
            // button_startDownload
            // 
            this.button_startDownload.Location = new Point(280, 20);
            this.button_startDownload.Name = "button_startDownload";
            this.button_startDownload.Size = new Size(77, 21);
            this.button_startDownload.TabIndex = 1;
            this.button_startDownload.Text = "开始下载";
            this.button_startDownload.UseVisualStyleBackColor = true;
            this.button_startDownload.Click += new EventHandler(this.button_startDownload_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(8, 95);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(351, 12);
            this.progressBar1.TabIndex = 0;
            // 
            // timer_download
            // 
            this.timer_download.Interval = 1000;
            this.timer_download.Tick += new EventHandler(this.timer_download_Tick);
            // 
            // softUpdate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 255);
            this.Controls.Add(this.groupBox_downloader);
            this.Controls.Add(this.button_fold);
            this.Controls.Add(this.treeView1);
            this.Name = "softUpdate";
            this.Size = new Size(654, 348);
            this.Load += new EventHandler(this.softUpdate_Load);
            this.groupBox_downloader.ResumeLayout(false);
            this.groupBox_downloader.PerformLayout();
            this.ResumeLayout(false);
        }
    }//softWare update

    /// <summary>
    /// The static flag starts true, so timer1 will not read the XML until the first download thread
    /// has cleared it.
    /// </summary>
    class xmlManage
    {
        public static bool IsUsingXml = true;

    }
}

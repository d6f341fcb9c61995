/*
 * Shows one of three image sources in a user control: a grayscale image received over a serial
 * link, line positions drawn from a buffer, or .bmp files replayed from disk. Beside each it shows
 * a thresholded copy or a histogram of the same image. Camera_Load reads the image size and the
 * line mode through shareOCX.fileManange1, sizes the shared buffers in cameraInfo and selects the
 * first entry of both combo boxes. That selection fires comboBox_bigMode_SelectedIndexChanged,
 * which creates cameraInfo.uartImg and starts timer_imgCtrl. timer_imgCtrl_Tick copies
 * cameraInfo.uartImgBuffer into uartImg, timer_roadCtrl_Tick draws cameraInfo.uartRoadBuffer, and
 * timer1_Tick steps through the listed files; the image and replay paths call pictureBox2_Ctrl,
 * which takes its automatic threshold from ImgBinarization. cameraInfo holds the shared state: its
 * bitmaps, buffers, reception flags and row pointer are read and reset here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using PrileRex;

namespace CameraNameSpace
{
    public partial class Camera : UserControl
    {
        /// <summary>
        /// Index of the list item that timer1_Tick selects next; listView1_SelectedIndexChanged
        /// sets it to the selected index plus one.
        /// </summary>
        private int imgPoiter = 0;

        /// <summary>
        /// Names and numeric ids of the listed bitmaps, filled and sorted by button_img_Click; only
        /// the first entries, as many as were found, are set.
        /// </summary>
        private imgNameInfo[] names;
        /// <summary>
        /// Folder of the chosen file, including its trailing separator, so appending a list item's
        /// text gives the full path.
        /// </summary>
        private string ImgFolder = "";
        /// <summary>
        /// Built once when the control is created, as StartupPath\ImgFiles\yyyy-MM-dd\, so every
        /// frame saved during the session goes under that day's folder.
        /// </summary>
        DirectoryInfo imgBaseFolder = new DirectoryInfo(
            Application.StartupPath
            + "\\ImgFiles\\"
            + DateTime.Now.ToString("yyyy-MM-dd") + "\\");
        /// <summary>
        /// Null until the first frame is saved, and set back to null when saving stops, so each
        /// saving run gets its own folder named after the time.
        /// </summary>
        private DirectoryInfo imgSubFolder = null;
        /// <summary>
        /// Number used in the next saved file name (img0.bmp, img1.bmp and so on) inside
        /// imgSubFolder.
        /// </summary>
        private int imgSavePointer = 0;
        /// <summary>
        /// Value of uartImgHpointer on the previous tick of timer_imgCtrl_Tick, used for the stall
        /// check.
        /// </summary>
        private int preImgHeightPointer = 0;
        /// <summary>
        /// Number of consecutive ticks on which the row pointer did not move while reception was
        /// marked as started.
        /// </summary>
        private int preImgHPonterEqualNow = 0;
        private bool HasGetImg = false;
        private bool OnceOnStart = true;

        public Camera()
        {
            // Builds only the designer controls; buffers and bitmaps are set up later in
            // Camera_Load.
            InitializeComponent();
        }

        private void Camera_Load(object sender, EventArgs e)
        {
            {
                // The three settings are read before the combo boxes are set, because selecting
                // comboBox_bigMode runs a handler that sizes uartImg from uartImgWidth and
                // uartImgHeight. A result of "__Error" or a blank one is treated as absent, and
                // the current width is then written back with refreshObject.
                string temp = shareOCX.fileManange1.getObject(12, "uartImgWidth="
                 , ";");
                if (temp.Trim() != "__Error" && temp.Trim() != "")
                {
                    try
                    {
                        // Convert.ToInt16 throws on text that is not a number or does not fit in
                        // Int16; the catch reports the error and keeps the previous width.
                        cameraInfo.uartImgWidth = Convert.ToInt16(temp);
                    }
                    catch
                    {
                        shareOCX.commandShow1.show("Error", "读入串口摄像头图像宽度错误", Color.Red);
                    }
                }
                else
                {
                    shareOCX.fileManange1.refreshObject(12, "uartImgWidth="
                     , ";", cameraInfo.uartImgWidth.ToString());
                }
            }
            {
                // Same read-or-store-default pattern as for the width, applied to the image
                // height.
                string temp = shareOCX.fileManange1.getObject(12, "uartImgHeight="
                 , ";");
                if (temp.Trim() != "__Error" && temp.Trim() != "")
                {
                    try
                    {
                        cameraInfo.uartImgHeight = Convert.ToInt16(temp);
                    }
                    catch
                    {
                        shareOCX.commandShow1.show("Error", "读入串口摄像头图像高度错误", Color.Red);
                    }
                }
                else
                {
                    shareOCX.fileManange1.refreshObject(12, "uartImgHeight="
                     , ";", cameraInfo.uartImgHeight.ToString());
                }
            }
            {
                string temp = shareOCX.fileManange1.getObject(12, "IsSingleLine="
                 , ";");
                if (temp.Trim() != "__Error" && temp.Trim() != "")
                {
                    try
                    {
                        // Any nonzero integer selects single-line mode and 0 selects two lines;
                        // text that does not parse leaves IsSingleLine unchanged.
                        int k = Convert.ToInt16(temp);
                        if (k != 0)
                        {
                            cameraInfo.IsSingleLine = true;
                        }
                        else
                        {
                            cameraInfo.IsSingleLine = false;
                        }
                    }
                    catch
                    {
                        shareOCX.commandShow1.show("Error", "读入串口摄像头单双线模式错误", Color.Red);
                    }
                }
                else
                {
                    // The flag is stored as 1 or 0, so the branch above can parse it back on the
                    // next load.
                    shareOCX.fileManange1.refreshObject(12, "IsSingleLine="
                     , ";", (cameraInfo.IsSingleLine ? 1 : 0).ToString());
                }
            }
            // comboBox_bigMode starts with no selection, so this raises SelectedIndexChanged with
            // "串口图像". That handler creates uartImg, enables timer_imgCtrl and sets the panels. The
            // timer first ticks only after Load returns, and by then uartImgBuffer below exists.
            comboBox_bigMode.SelectedIndex = 0;
            // Raises comboBox_mode_SelectedIndexChanged with "手动阈值"; combined with "串口图像", this
            // shows panel_adjustThr.
            comboBox_mode.SelectedIndex = 0;
            // The buffer holds one byte per row for each line. A single line needs uartImgHeight
            // entries; two lines need twice that, with the second line starting at index
            // uartImgHeight.
            if (cameraInfo.IsSingleLine)
            {
                cameraInfo.roadTotalDataNumber = cameraInfo.uartImgHeight;
            }
            else
            {
                cameraInfo.roadTotalDataNumber = cameraInfo.uartImgHeight * 2;
            }
            cameraInfo.uartRoadBuffer = new Byte[cameraInfo.roadTotalDataNumber];
            // The buffer is already allocated, so the extra 4 changes only the count. Example:
            // height 60 with two lines gives a 120-byte buffer and roadTotalDataNumber 124.
            cameraInfo.roadTotalDataNumber += 4;
            {
                int i;
                // Seeds straight vertical lines so the road view has something to draw before any
                // data arrives. The first line sits at width/3 and the second at (width/3)*2,
                // using integer division; for width 80 that gives columns 26 and 52.
                for (i = 0; i < cameraInfo.uartImgHeight; i++)
                {
                    cameraInfo.uartRoadBuffer[i] = (Byte)((int)cameraInfo.uartImgWidth / 3);
                    if (cameraInfo.IsSingleLine == false)
                    {
                        cameraInfo.uartRoadBuffer[i + cameraInfo.uartImgHeight] = (Byte)((int)cameraInfo.uartImgWidth / 3 * 2);
                    }
                }
            }
            cameraInfo.imgLength = cameraInfo.uartImgWidth * cameraInfo.uartImgHeight;
            cameraInfo.uartImgBuffer = new Byte[cameraInfo.imgLength];
            cameraInfo.uartImgFirstLineTotalBytes = cameraInfo.uartImgWidth + 4 + 2;
            {
                int h, WH, w;
                // Fills a test pattern of four horizontal bands with gray values 20, 80, 150 and
                // 200 from row 0 onward. Band limits use integer division. Example: height 60
                // gives rows 0-14, 15-29, 30-44 and 45-59; with height 62 the last band covers
                // rows 45-61.
                for (h = 0; h < cameraInfo.uartImgHeight; h++)
                {
                    WH = h * cameraInfo.uartImgWidth;
                    for (w = 0; w < cameraInfo.uartImgWidth; w++)
                    {
                        if (h < (cameraInfo.uartImgHeight / 4))
                        {
                            cameraInfo.uartImgBuffer[WH + w] = 20;
                        }
                        else if (h < (cameraInfo.uartImgHeight / 4 * 2))
                        {
                            cameraInfo.uartImgBuffer[WH + w] = 80;
                        }
                        else if (h < (cameraInfo.uartImgHeight / 4 * 3))
                        {
                            cameraInfo.uartImgBuffer[WH + w] = 150;
                        }
                        else
                        {
                            cameraInfo.uartImgBuffer[WH + w] = 200;
                        }
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Every click opens a new non-modal VedioCtrl window, and earlier windows stay open.
            VedioCtrlNameSpace.VedioCtrl vc = new VedioCtrlNameSpace.VedioCtrl();
            vc.Show();
            vc.BringToFront();
        }

        // size 改变时调节窗体控件
        private void Camera_SizeChanged(object sender, EventArgs e)
        {
            // Layout works from the fixed sizes of panel1 and panel_replay. Example at 451x458:
            // pictureBox1 at (5,5), 441x229; pictureBox2 at (5,239), 335x136; panel1 at (5,380);
            // button_Vedio at (274,380); panel_replay at (345,239) with height 214.
            pictureBox1.Location = new System.Drawing.Point(5, 5);
            pictureBox1.Width = this.Width - pictureBox1.Location.X * 2;
            pictureBox1.Height = this.Height / 2;

            label_pictureBox1.Location = new Point(pictureBox1.Location.X, pictureBox1.Location.Y);

            pictureBox2.Location = new Point(pictureBox1.Location.X, pictureBox1.Location.Y + pictureBox1.Height + 5);
            // Leaves room to the right of pictureBox2 for panel_replay's fixed width plus margins.
            pictureBox2.Width = this.Width - 10 - panel_replay.Width;
            pictureBox2.Height = this.Height - 20 - pictureBox1.Height - panel1.Height;

            label_picture2.Location = new Point(pictureBox2.Location.X, pictureBox2.Location.Y);

            panel1.Location = new Point(pictureBox2.Location.X
                , this.Height - panel1.Height - 5);
            button_Vedio.Location = new Point(panel1.Location.X + panel1.Width + 5,
                this.Height - button_Vedio.Height - 5);

            // Depends on pictureBox2's width and position set above, so it must stay after those
            // lines.
            panel_replay.Location = new Point(10 + pictureBox2.Width,
                pictureBox2.Location.Y);
            panel_replay.Height = this.Height - panel_replay.Location.Y - 5;

            // panel_adjustThr
            panel_adjustThr.Location = new Point(panel_replay.Location.X,
                panel_replay.Location.Y);
            // panel_adjustThr takes exactly the bounds of panel_replay; both occupy one slot, and
            // the mode handlers choose which one is visible.
            panel_adjustThr.Width = panel_replay.Width;
            panel_adjustThr.Height = panel_replay.Height;

            trackBar_thr.Location = new Point(2, 2);
            trackBar_thr.Height = panel_adjustThr.Height - 4;

            // listView1
            listView1.Location = new Point(2, 2);
            // The list gets whatever height is left after label1, button_play and 17 pixels of
            // gaps; for example 214 - 14 - 36 - 17 = 147. label1 and button_play are placed below
            // it afterwards, so this line has to come first.
            listView1.Height = panel_replay.Height - label1.Height - button_play.Height - 2 - 15;
            // label1
            label1.Location = new Point(listView1.Location.X,
                listView1.Location.Y + listView1.Height + 5);
            // button_play
            button_play.Location = new Point(listView1.Location.X,
                 label1.Location.Y + label1.Height + 5);
            // button_img
            button_img.Location = new Point(button_play.Location.X + button_play.Width + 2, button_play.Location.Y);
        }

        private void listView1_Click(object sender, EventArgs e)
        {
        }

        private void button_play_Click(object sender, EventArgs e)
        {
            // The button's text is the play/pause state. timer_localImg keeps its default 100 ms
            // interval, since none is set, and each tick advances one file through timer1_Tick.
            if (button_play.Text == "播放")
            {
                button_play.Text = "暂停";
                timer_localImg.Enabled = true;
            }
            else
            {
                button_play.Text = "播放";
                timer_localImg.Enabled = false;
            }
        }

        /// <summary>
        /// Exchange sort by id over the first num entries, taking about num²/2 comparisons (around
        /// 12.5 million at 5000 files). Files with equal ids may end up in any relative order.
        /// </summary>
        void sortByID(int num)
        {
            for (int i = 0; i < num - 1; i++)
            {
                for (int j = i + 1; j < num; j++)
                {
                    if (names[i].id > names[j].id)
                    {
                        imgNameInfo tt = names[i];
                        names[i] = names[j];
                        names[j] = tt;
                    }
                }
            }
        }

        /// <summary>
        /// This lists every .bmp file in the chosen file's folder, ordered by the number formed
        /// from all digits in its name, and selects the first one. Example: "img12.bmp" gets id 12,
        /// so it sorts after "img9.bmp" even though it comes first alphabetically; a name without
        /// digits, or with too many for an int, gets id 0. At most 5000 bitmaps are listed.
        /// </summary>
        private void button_img_Click(object sender, EventArgs e)
        {
            OpenFileDialog TOP = new OpenFileDialog();
            TOP.InitialDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            TOP.Filter = "bmp|*.bmp|所有文件|*.*";
            TOP.RestoreDirectory = true;
            TOP.FilterIndex = 1;

            const int MAXIMG = 5000;
            // The array is replaced even when the dialog is cancelled; listView1 then keeps its
            // old items, because they carry their own text.
            names = new imgNameInfo[MAXIMG];
            int pointer = 0;

            if (TOP.ShowDialog() == DialogResult.OK)
            {
                listView1.Clear();
                FileInfo fp = new System.IO.FileInfo(TOP.FileName);
                // Removes the file name from the full path and keeps the trailing separator; for
                // example "C:\imgs\img3.bmp" minus "img3.bmp" gives "C:\imgs\".
                ImgFolder = TOP.FileName.Substring(0, TOP.FileName.Length - fp.Name.Length);
                DirectoryInfo imgFolder = new DirectoryInfo(ImgFolder);
                foreach (FileInfo f in imgFolder.GetFiles())
                {
                    // The extension comparison is exact, so a file ending in ".BMP" is not listed;
                    // bitmaps past the 5000th are skipped.
                    if (f.Extension == ".bmp" && pointer < MAXIMG)
                    {
                        string numstr = "";
                        string tsr = f.Name;
                        for (int kk = 0; kk < tsr.Length; kk++)
                        {
                            char s = tsr[kk];
                            if (s >= '0' && s <= '9')
                            {
                                numstr = numstr + s;
                            }
                        }

                        names[pointer] = new imgNameInfo();
                        names[pointer].name = f.Name;
                        int.TryParse(numstr, out names[pointer].id);
                        pointer++;
                    }
                }

                sortByID(pointer);

                for (int i = 0; i < pointer; i++)
                {
                    ListViewItem lvi = new ListViewItem(names[i].name);
                    listView1.Items.Add(lvi);
                }
                if (listView1.Items.Count > 0)
                {
                    // Selecting the first item raises listView1_SelectedIndexChanged, which loads
                    // that file and renders both views.
                    listView1.Items[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// Returns an Otsu threshold computed from the histogram of cameraInfo.uartImg; uartImg
        /// must exist and must not already be locked.
        /// </summary>
        public unsafe Byte ImgBinarization()
        {
            // The bit depth decides which byte is sampled: offset 2, the red byte in BGR order,
            // for 24- and 32-bit pixels, and the byte itself for 8-bit. Any other format counts
            // every pixel as 0.
            int pixelSize = Image.GetPixelFormatSize(cameraInfo.uartImg.PixelFormat);
            Rectangle rect = new Rectangle(0, 0, cameraInfo.uartImg.Width, cameraInfo.uartImg.Height);  // 源图像锁定需要的变量
            //将 Bitmap 锁定到系统内存中
            BitmapData bmpData = cameraInfo.uartImg.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, cameraInfo.uartImg.PixelFormat);

            IntPtr iPtr = IntPtr.Zero;


            int[] pixelNumber = new int[256];
            // 开始扫描
            int i, j;
            Byte threshold = 128;
            for (i = 0; i < 256; i++)
            {
                pixelNumber[i] = 0;
            }

            iPtr = bmpData.Scan0;
            unsafe // 必须为不安全代码
            {
                for (i = 0; i < cameraInfo.uartImg.Height; i++)
                {
                    // Each row starts at Scan0 plus i times Stride, so any padding at the end of a
                    // row is never read.
                    Byte* pCurrentRowAddr = (Byte*)((IntPtr)bmpData.Scan0 + i * bmpData.Stride);
                    for (j = 0; j < cameraInfo.uartImg.Width; j++)
                    {

                        Byte pixelBy = 0;
                        if (pixelSize == 32)
                        {
                            pixelBy = *(Byte*)(pCurrentRowAddr + 2);
                        }
                        else if (pixelSize == 24)
                        {

                            pixelBy = *(Byte*)(pCurrentRowAddr + 2);
                        }
                        else if (pixelSize == 8)
                        {
                            pixelBy = *(Byte*)(pCurrentRowAddr);
                        }

                        pixelNumber[pixelBy]++;
                        pCurrentRowAddr += (pixelSize / 8);
                    }
                }
            }
            int index;
            int sum = 0;
            int sumright = 0;
            int sumleft = 0;

            for (i = 0; i < 256; i++)
            {
                // Replaces each count by the rounded mean of the five entries from i-2 to i+2,
                // clamped at 0 and 255. The update happens in place, so the two entries below i
                // are already averaged. A window total of 2 rounds to 0, so isolated small counts
                // can vanish.
                int windowSum = 0;
                for (j = -2; j < 3; j++)
                {
                    index = i + j;
                    if (index < 0)
                    {
                        index = 0;
                    }
                    else if (index > 255)
                    {
                        index = 255;
                    }
                    windowSum += pixelNumber[index];
                }

                pixelNumber[i] = (int)((float)windowSum / 5.0 + 0.5);
            }


            // sum is the gray level weighted by count, and sumright is the total number of pixels
            // after smoothing.
            for (i = 0; i < 256; i++)
            {
                sum += i * pixelNumber[i];
                sumright += pixelNumber[i];
            }
            int right = 0;
            int left = 0;

            double firstP;
            double SecondP;
            double max = -1;

            // Tries each split with levels 0..i on one side and i+1..255 on the other, stopping
            // once the upper side is empty. Because the comparison is strict, the first i with the
            // highest score wins. If everything falls into one bin, no split is scored and the
            // initial 128 is returned.
            for (i = 0; i < 256; i++)
            {
                left += pixelNumber[i];
                if (left != 0)
                {
                    right = sumright - left;
                    if (right == 0)
                    {
                        break;
                    }
                    sumleft += i * pixelNumber[i];
                    SecondP = (double)sumleft / (double)left;
                    firstP = (double)(sum - sumleft) / (double)right;
                    // This is the between-class variance times the total squared, which is enough
                    // for comparing splits. Example: left=100 with mean 40 and right=300 with mean
                    // 200 gives 100*300*160*160 = 768,000,000. left*right is taken as double, so
                    // large images do not overflow.
                    double temp = (double)left * right * (SecondP - firstP) * (SecondP - firstP);
                    if (temp > max)
                    {
                        max = temp;
                        threshold = (Byte)i;
                    }
                }
            }

            // Unlocking before returning lets pictureBox2_Ctrl and the timers lock the same bitmap
            // again.
            cameraInfo.uartImg.UnlockBits(bmpData);         // 源图像解除锁定	

            return threshold;
        }

        /// <summary>
        /// This renders pictureBox2 from cameraInfo.uartImg. In "直方图" mode it draws a histogram
        /// with the Otsu threshold marked. Otherwise it writes a black and white copy into
        /// cameraInfo.binaryImg, using either the automatic threshold or the value in textBox_Thr.
        /// binaryImg must already exist; it is made anew at uartImg's size when the two differ.
        /// </summary>
        private unsafe void pictureBox2_Ctrl()
        {
            // Without an image there is nothing to count, so the method reports the problem and
            // leaves pictureBox2 unchanged.
            if (cameraInfo.uartImg == null)
            {
                shareOCX.commandShow1.show("Err", "没有图像", Color.Red);
                return;
            }

            if (comboBox_mode.Text == "直方图")
            {
                int[] pixelNumber = new int[256];

                // The histogram image is 256 columns wide, one per gray level, and 200 rows high.
                int babeW = 200;   // 必须拟定为 256 宽度的图像

                // max is the highest raw count, taken before smoothing, and sets the vertical
                // scale.
                int max = 0;
                // 生成图像
                Bitmap dst = new Bitmap(256, babeW, PixelFormat.Format24bppRgb);

                // 统计现有图片的统计像素点
                int i, j;
                for (i = 0; i < 256; i++)
                {
                    pixelNumber[i] = 0;
                }
                // 统计像素
                int pixelSize = Image.GetPixelFormatSize(cameraInfo.uartImg.PixelFormat);
                Rectangle rect = new Rectangle(0, 0, cameraInfo.uartImg.Width, cameraInfo.uartImg.Height);  // 源图像锁定需要的变量
                                                                                                            //将 Bitmap 锁定到系统内存中
                BitmapData bmpData = cameraInfo.uartImg.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, cameraInfo.uartImg.PixelFormat);

                IntPtr iPtr = IntPtr.Zero;

                iPtr = bmpData.Scan0;
                unsafe // 必须为不安全代码
                {
                    for (i = 0; i < cameraInfo.uartImg.Height; i++)
                    {
                        Byte* pCurrentRowAddr = (Byte*)((IntPtr)bmpData.Scan0 + i * bmpData.Stride);
                        for (j = 0; j < cameraInfo.uartImg.Width; j++)
                        {

                            Byte pixelBy = 0;
                            if (pixelSize == 32)
                            {
                                pixelBy = *(Byte*)(pCurrentRowAddr + 2);
                            }
                            else if (pixelSize == 24)
                            {

                                pixelBy = *(Byte*)(pCurrentRowAddr + 2);
                            }
                            else if (pixelSize == 8)
                            {
                                pixelBy = *(Byte*)(pCurrentRowAddr);
                            }

                            pixelNumber[pixelBy]++;
                            if (pixelNumber[pixelBy] > max)
                            {
                                max = pixelNumber[pixelBy];
                            }
                            pCurrentRowAddr += (pixelSize / 8);

                        }
                    }
                }
                cameraInfo.uartImg.UnlockBits(bmpData);         // 源图像解除锁定		
                // 平滑k =5
                int index;
                // Same five-entry in-place smoothing as in ImgBinarization.
                for (i = 0; i < 256; i++)
                {
                    int sum = 0;
                    for (j = -2; j < 3; j++)
                    {
                        index = i + j;
                        if (index < 0)
                        {
                            index = 0;
                        }
                        else if (index > 255)
                        {
                            index = 255;
                        }
                        sum += pixelNumber[index];
                    }
                    pixelNumber[i] = (int)((float)sum / 5.0 + 0.5);
                }
                // Scales bars so the tallest raw count fits in 200 rows. Example: max 1000 gives
                // ratio 5, so a smoothed count of 600 draws 120 rows. When max is 200 or less,
                // counts are drawn unscaled.
                if (max > babeW)
                {
                    double ratio = (double)max / (double)babeW;

                    for (i = 0; i < 256; i++)
                    {
                        pixelNumber[i] = (int)((int)pixelNumber[i] / ratio);
                    }
                }


                //  计算最佳阈值
                Byte threshold = ImgBinarization();
                // ImgBinarization builds and smooths its own histogram of the same image. Its
                // result is shown in label_picture2, which pictureBox2_MouseMove leaves alone in
                // this mode.
                label_picture2.Text = "阈值=" + threshold;
                // 绘制直方图
                rect = new Rectangle(0, 0, dst.Width, dst.Height);
                BitmapData bmpData1 = dst.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, dst.PixelFormat);

                pixelSize = Image.GetPixelFormatSize(dst.PixelFormat);

                iPtr = bmpData1.Scan0;
                unsafe // 必须为不安全代码
                {
                    for (i = 0; i < babeW; i++)
                    {
                        // Row i counts from the bottom and is stored at bitmap row 199-i, so bars
                        // grow upward. Column j is coloured while its count exceeds i, so a count
                        // of 120 fills the bottom 120 rows. The threshold column is coloured on
                        // every row, with its bytes written in the reverse order of the bars.
                        Byte* p = (Byte*)((IntPtr)iPtr + (babeW - i - 1) * bmpData1.Stride);
                        for (j = 0; j < 256; j++)
                        {
                            if (j == threshold)
                            {
                                *p = Color.Red.R;
                                p++;
                                *p = Color.Red.G;
                                p++;
                                *p = Color.Red.B;
                                p++;
                            }
                            else if (pixelNumber[j] > i)
                            {
                                *p = Color.Red.B;
                                p++;
                                *p = Color.Red.G;
                                p++;
                                *p = Color.Red.R;
                                p++;
                            }
                            else
                            {
                                *p = 255;
                                p++;
                                *p = 255;
                                p++;
                                *p = 255;
                                p++;
                            }
                        }
                    }
                }
                pictureBox2.Image = dst;
                dst.UnlockBits(bmpData1);

                return;
            }
            Byte threshold1;
            // The automatic threshold is written into textBox_Thr, so turning auto off continues
            // from the last computed value.
            if (checkBox_autoThr.Checked)
            {
                threshold1 = ImgBinarization();
                textBox_Thr.Text = threshold1.ToString();
            }
            else
            {
                // A manual threshold must parse as 0-255. Otherwise the render is skipped after
                // the message, and pictureBox2 keeps its previous image.
                if (!Byte.TryParse(textBox_Thr.Text.Trim(), out threshold1))
                {
                    shareOCX.commandShow1.show("Err", "阈值输入错误,自动退出", Color.Red);
                    return;
                }
            }
            if (cameraInfo.binaryImg.Size != cameraInfo.uartImg.Size)
            {
                cameraInfo.binaryImg.Dispose();
                pictureBox2.Image = cameraInfo.binaryImg = new Bitmap(cameraInfo.uartImg.Width, cameraInfo.uartImg.Height, PixelFormat.Format24bppRgb);
            }
            int src_pixelSize = Image.GetPixelFormatSize(cameraInfo.uartImg.PixelFormat);
            int dst_pixelSize = Image.GetPixelFormatSize(cameraInfo.binaryImg.PixelFormat);
            Rectangle src_rect = new Rectangle(0, 0, cameraInfo.uartImg.Width, cameraInfo.uartImg.Height);  // 源图像锁定需要的变量
                                                                                                             //将 Bitmap 锁定到系统内存中
            BitmapData src_bmpData = cameraInfo.uartImg.LockBits(src_rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, cameraInfo.uartImg.PixelFormat);

            IntPtr src_iPtr = IntPtr.Zero;
            src_iPtr = src_bmpData.Scan0;

            Rectangle dst_rect = new Rectangle(0, 0, cameraInfo.uartImg.Width, cameraInfo.uartImg.Height);  // 源图像锁定需要的变量
                                                                                                             //将 Bitmap 锁定到系统内存中
            BitmapData dst_bmpData = cameraInfo.binaryImg.LockBits(dst_rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, cameraInfo.binaryImg.PixelFormat);

            IntPtr dst_iPtr = IntPtr.Zero;
            dst_iPtr = dst_bmpData.Scan0;

            Byte* src_pCurrentRowAddr;
            Byte* dst_pCurrentRowAddr;

            for (int i = 0; i < cameraInfo.uartImg.Height; i++)
            {
                src_pCurrentRowAddr = (Byte*)((IntPtr)src_bmpData.Scan0 + i * src_bmpData.Stride);
                dst_pCurrentRowAddr = (Byte*)((IntPtr)dst_bmpData.Scan0 + i * dst_bmpData.Stride);
                for (int j = 0; j < cameraInfo.uartImg.Width; j++)
                {
                    // Only the first byte of each source pixel is read; in the gray images written
                    // by timer_imgCtrl_Tick, all three channels hold the same value.
                    Byte pixelBy = *src_pCurrentRowAddr;
                    Byte dstBy = 0;
                    // Pixels at or below the threshold become black: with threshold 128, a value
                    // of 128 maps to 0 and 129 maps to 255.
                    dstBy = (Byte)(pixelBy <= threshold1 ? 0 : 255);

                    // The output layout follows binaryImg's own format; the 24-bit bitmaps created
                    // in this file get the same value in all three bytes.
                    if (dst_pixelSize == 32)
                    {
                        if (pixelBy > threshold1)
                        {
                            *dst_pCurrentRowAddr = *(dst_pCurrentRowAddr + 1) = *(dst_pCurrentRowAddr + 2) = Color.White.R;
                            *(dst_pCurrentRowAddr + 3) = Color.White.A;
                        }
                        else
                        {
                            *dst_pCurrentRowAddr = *(dst_pCurrentRowAddr + 1) = *(dst_pCurrentRowAddr + 2) = Color.Black.R;
                            *(dst_pCurrentRowAddr + 3) = Color.Black.A;
                        }
                    }
                    else if (dst_pixelSize == 24)
                    {
                        *dst_pCurrentRowAddr = *(dst_pCurrentRowAddr + 1) = *(dst_pCurrentRowAddr + 2) = dstBy;
                    }
                    else if (dst_pixelSize == 8)
                    {
                        *dst_pCurrentRowAddr = dstBy;
                    }
                    src_pCurrentRowAddr += (src_pixelSize / 8);
                    dst_pCurrentRowAddr += (dst_pixelSize / 8);
                }
            }
            cameraInfo.uartImg.UnlockBits(src_bmpData);         // 源图像解除锁定			
            cameraInfo.binaryImg.UnlockBits(dst_bmpData);
            pictureBox2.Image = cameraInfo.binaryImg;
        }

        // img 文件被选中
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                // Loads ImgFolder plus the item text as a new bitmap, which becomes the source
                // image for pictureBox2_Ctrl.
                cameraInfo.uartImg = new Bitmap(ImgFolder + listView1.SelectedItems[0].Text);
                pictureBox1.Image = cameraInfo.uartImg;
                label1.Text = listView1.SelectedItems[0].Text;
                // Storing index plus one makes the next tick of timer1_Tick select the following
                // item.
                imgPoiter = listView1.SelectedItems[0].Index + 1;
                listView1.EnsureVisible(listView1.SelectedItems[0].Index);

                // Re-renders pictureBox2 at once so it matches the newly selected file.
                pictureBox2_Ctrl();
            }
        }
        // 自动播放计时器
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Example with 3 files and item 0 selected: the ticks select item 1, then item 2, then
            // find 3 out of range and reset to 0, then select item 0 again. Playback loops with
            // one idle tick at the end; an empty list stays idle.
            if (imgPoiter < listView1.Items.Count)
            {
                listView1.Items[imgPoiter].Selected = true;
            }
            else
            {
                imgPoiter = 0;
            }
        }

        private void checkBox_Thr_CheckedChanged(object sender, EventArgs e)
        {
        }


        private void comboBox_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Panel visibility depends on both combo boxes. With "手动阈值" in "图像重播", each selection
            // flips which of the two overlapping panels is shown.
            switch (comboBox_mode.Text.Trim())
            {
                case "手动阈值":
                    switch (comboBox_bigMode.Text.Trim())
                    {
                        case "图像重播":
                            {
                                panel_replay.Visible = !panel_replay.Visible;
                                panel_adjustThr.Visible = !panel_replay.Visible;
                            }
                            break;
                        case "串口图像":
                            {

                                panel_adjustThr.Visible = true;
                                panel_replay.Visible = false;
                            }
                            break;
                        default:
                            panel_adjustThr.Visible = false;
                            panel_replay.Visible = false;
                            break;
                    }
                    break;
                case "MCU 阈值":
                    panel_adjustThr.Visible = false;
                    panel_replay.Visible = false;
                    break;
                case "直方图":
                    switch (comboBox_bigMode.Text.Trim())
                    {
                        // In replay, the histogram choice only hides the threshold slider and
                        // leaves the replay panel as it was.
                        case "图像重播":
                            panel_adjustThr.Visible = false;
                            break;
                        case "串口图像":
                            panel_adjustThr.Visible = false;
                            panel_replay.Visible = false;
                            break;
                        default:
                            panel_adjustThr.Visible = false;
                            panel_replay.Visible = false;
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        private unsafe void timer_imgCtrl_Tick(object sender, EventArgs e)
        {
            HasGetImg |= cameraInfo.IsUartImgStarted;
            OnceOnStart = false;
            // Fixed at 24 because the loops assume uartImg is the Format24bppRgb bitmap created by
            // comboBox_bigMode_SelectedIndexChanged at uartImgWidth by uartImgHeight. The loops
            // use those configured sizes, not the bitmap's own.
            int pixelSize = 24;

            Rectangle rect = new Rectangle(0, 0, cameraInfo.uartImg.Width, cameraInfo.uartImg.Height);  // 源图像锁定需要的变量
                                                                                                        //将 Bitmap 锁定到系统内存中
            BitmapData bmpData = cameraInfo.uartImg.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, cameraInfo.uartImg.PixelFormat);

            IntPtr iPtr = IntPtr.Zero;

            iPtr = bmpData.Scan0;
            unsafe // 必须为不安全代码
            {
                for (int i = 0; i < cameraInfo.uartImgHeight; i++)
                {
                    // Buffer row i goes to bitmap row height-1-i, and buffer column width-1-j goes
                    // to bitmap column j, so the frame is rotated by 180 degrees. Example at
                    // 80x60: buffer index 0 lands at bitmap pixel (79,59).
                    Byte* pCurrentRowAddr = (Byte*)((IntPtr)bmpData.Scan0 + (cameraInfo.uartImgHeight - i - 1) * bmpData.Stride);
                    int cameraWH = i * cameraInfo.uartImgWidth;
                    for (int j = 0; j < cameraInfo.uartImgWidth; j++)
                    {

                        Byte pixelBy = cameraInfo.uartImgBuffer[cameraWH + cameraInfo.uartImgWidth - j - 1];
                        *pCurrentRowAddr = *(pCurrentRowAddr + 1) = *(pCurrentRowAddr + 2) = pixelBy;
                        pCurrentRowAddr += (pixelSize / 8);
                    }
                }
            }
            cameraInfo.uartImg.UnlockBits(bmpData);         // 源图像解除锁定	


            // 显示图片
            pictureBox1.Image = cameraInfo.uartImg;
            // 刷新图像
            pictureBox2_Ctrl();

            // While reception is started, a row pointer unchanged since the last tick counts as a
            // stall. The sixth consecutive stalled tick (about 600 ms at the default 100 ms
            // interval) clears the reception state and shows "Error".
            if (cameraInfo.IsUartImgStarted && (cameraInfo.uartImgHpointer + 0) == preImgHeightPointer)
            {
                preImgHPonterEqualNow++;
                if (preImgHPonterEqualNow > 5)
                {
                    cameraInfo.IsUartImgStarted = false;
                    cameraInfo.uartImgHpointer = 0;
                    cameraInfo.uartImgWpointer = 0;
                    cameraInfo.IsUartImgRefreshOk = false;
                    preImgHPonterEqualNow = 0;
                    label_uartState.Text = "Error";
                }
            }
            else
            {
                preImgHPonterEqualNow = 0;
            }

            // While reception is running, the label shows the current row pointer instead of a
            // state word.
            if (cameraInfo.IsUartImgStarted)
            {
                label_uartState.Text = cameraInfo.uartImgHpointer.ToString();
            }

            if (cameraInfo.IsUartImgRefreshOk)
            {
                // Clearing the flag here means each completed frame is saved and announced only
                // once.
                cameraInfo.IsUartImgRefreshOk = false;
                label_uartState.Text = "OK";
                if (checkBox_saveImg.Checked)
                {
                    if (imgSubFolder == null)
                    {
                        // The folder is named from the current time without zero padding, for
                        // example 14h5Min9s, and is reused for the rest of the saving run.
                        imgSubFolder = new System.IO.DirectoryInfo(imgBaseFolder
                            + @"\" + DateTime.Now.Hour.ToString() + "h"
                            + DateTime.Now.Minute.ToString() + "Min"
                            + DateTime.Now.Second.ToString() + "s" + @"\");
                    }
                    if (!imgSubFolder.Exists)
                    {
                        imgSubFolder.Create();
                    }
                    // Frames are numbered img0, img1 and so on in arrival order, and each save
                    // plays the system exclamation sound.
                    cameraInfo.uartImg.Save(Path.Combine(imgSubFolder.FullName, "img" + imgSavePointer.ToString() + ".bmp"));
                    System.Media.SystemSounds.Exclamation.Play();
                    imgSavePointer++;
                }
                else
                {
                    // A completed frame arriving with saving off also resets the counter and the
                    // folder.
                    imgSavePointer = 0;
                    imgSubFolder = null;
                }
            }

            // Updated after the stall check, so the next tick compares against this tick's value.
            preImgHeightPointer = cameraInfo.uartImgHpointer;

            // Integer percentage; for example, row pointer 30 of height 60 gives 50. It stays
            // within the progress bar's 0-100 range only while uartImgHpointer lies between 0 and
            // uartImgHeight.
            progressBar1.Value = 100 * cameraInfo.uartImgHpointer / cameraInfo.uartImgHeight;
        }

        private void checkBox_saveImg_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking ends a saving run; the next run starts at img0 in a new folder.
            if (checkBox_saveImg.Checked == false)
            {
                imgSavePointer = 0;
                imgSubFolder = null;
            }
        }
        /// <summary>
        /// 大模式 选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_bigMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each branch enables at most one timer, writes a mode number to cameraInfo.cameraMode
            // and clears cameraInfo.IsUartImgStarted.
            switch (comboBox_bigMode.Text.Trim())
            {
                case "串口图像":
                    {
                        // 2
                        {
                            timer_imgCtrl.Enabled = true;
                            timer_roadCtrl.Enabled = timer_localImg.Enabled = false;
                            cameraInfo.cameraMode = 2;
                            cameraInfo.IsUartImgStarted = false;
                            // The old bitmap is disposed before it is replaced, so its GDI handle
                            // is released. pictureBox1, and pictureBox2 that the road mode points at
                            // it, are repointed right away and never paint a disposed image.
                            if (cameraInfo.uartImg != null)
                            {
                                cameraInfo.uartImg.Dispose();
                            }
                            cameraInfo.uartImg = new Bitmap(cameraInfo.uartImgWidth, cameraInfo.uartImgHeight, PixelFormat.Format24bppRgb);
                            pictureBox1.Image = cameraInfo.uartImg;
                            // binaryImg is created only once here; later size mismatches are
                            // handled in pictureBox2_Ctrl.
                            if (cameraInfo.binaryImg == null)
                            {
                                cameraInfo.binaryImg = new Bitmap(cameraInfo.uartImgWidth, cameraInfo.uartImgHeight, PixelFormat.Format24bppRgb);
                            }
                            pictureBox2.Image = cameraInfo.binaryImg;
                            if (comboBox_mode.Text == "手动阈值")
                            {
                                panel_adjustThr.Visible = true;
                                panel_replay.Visible = false;
                            }
                            else
                            {
                                panel_adjustThr.Visible = false;
                                panel_replay.Visible = false;
                            }
                        }
                    }
                    break;
                case "串口赛道":
                    {
                        // 1
                        {
                            // timer_roadCtrl ticks every 50 ms, set in the designer.
                            timer_roadCtrl.Enabled = true;
                            timer_imgCtrl.Enabled = timer_localImg.Enabled = false;
                            cameraInfo.cameraMode = 1;
                            cameraInfo.IsUartImgStarted = false;
                            if (cameraInfo.uartImg != null)
                            {
                                cameraInfo.uartImg.Dispose();
                            }
                            cameraInfo.uartImg = new Bitmap(cameraInfo.uartImgWidth, cameraInfo.uartImgHeight, PixelFormat.Format24bppRgb);
                            pictureBox1.Image = cameraInfo.uartImg;
                            if (cameraInfo.binaryImg == null)
                            {
                                cameraInfo.binaryImg = new Bitmap(cameraInfo.uartImgWidth, cameraInfo.uartImgHeight, PixelFormat.Format24bppRgb);
                            }
                            // pictureBox2 keeps showing binaryImg until the first road tick points
                            // it at uartImg.
                            panel_adjustThr.Visible = false;
                            panel_replay.Visible = false;
                        }
                    }
                    break;
                case "图像重播":
                    {
                        //  3
                        {
                            timer_localImg.Enabled = false;
                            // Replay runs no timer; uartImg keeps its current bitmap until a file
                            // is selected in listView1.
                            timer_imgCtrl.Enabled = timer_roadCtrl.Enabled = false;
                            cameraInfo.cameraMode = 3;
                            cameraInfo.IsUartImgStarted = false;

                            if (cameraInfo.binaryImg == null)
                            {
                                cameraInfo.binaryImg = new Bitmap(cameraInfo.uartImgWidth, cameraInfo.uartImgHeight, PixelFormat.Format24bppRgb);
                            }
                            // Same flip rule as comboBox_mode_SelectedIndexChanged, so
                            // re-selecting this mode while "手动阈值" is set swaps the panels.
                            if (comboBox_mode.Text == "手动阈值")
                            {
                                panel_replay.Visible = !panel_replay.Visible;
                                panel_adjustThr.Visible = !panel_replay.Visible;
                            }
                            else
                            {
                                panel_replay.Visible = true;
                                panel_adjustThr.Visible = false;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        private void trackBar_thr_ValueChanged(object sender, EventArgs e)
        {
            // Only the text changes; the new threshold takes effect at the next render, and only
            // while automatic threshold is off, since the automatic branch overwrites the text.
            textBox_Thr.Text = trackBar_thr.Value.ToString();
        }

        // 显示赛道线
        unsafe private void timer_roadCtrl_Tick(object sender, EventArgs e)
        {
            // Redraws the whole bitmap from uartRoadBuffer on each tick: white background with one
            // marked pixel per row for each line.
            int pixelSize = Image.GetPixelFormatSize(cameraInfo.uartImg.PixelFormat);
            Rectangle rect = new Rectangle(0, 0, cameraInfo.uartImg.Width, cameraInfo.uartImg.Height);  // 源图像锁定需要的变量
            //将 Bitmap 锁定到系统内存中
            BitmapData bmpData = cameraInfo.uartImg.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, cameraInfo.uartImg.PixelFormat);

            IntPtr iPtr = IntPtr.Zero;

            iPtr = bmpData.Scan0;
            unsafe // 必须为不安全代码
            {
                for (int i = 0; i < cameraInfo.uartImg.Height; i++)
                {
                    // Row i is drawn at bitmap row height-1-i, so row 0 is the bottom line; the
                    // second line's offset uses uartImgHeight, which matches uartImg.Height for
                    // the bitmap created at that size.
                    Byte* pCurrentRowAddr = (Byte*)((IntPtr)bmpData.Scan0 + (cameraInfo.uartImg.Height - i - 1) * bmpData.Stride);
                    for (int j = 0; j < cameraInfo.uartImg.Width; j++)
                    {
                        if (cameraInfo.IsSingleLine)
                        {
                            // A pixel is marked where the row's stored value equals the column;
                            // with the seeded values at width 80, columns 26 and 52 are marked on
                            // every row.
                            if (cameraInfo.uartRoadBuffer[i] == j)
                            {
                                *pCurrentRowAddr = Color.Red.B;
                                *(pCurrentRowAddr + 1) = Color.Red.G;
                                *(pCurrentRowAddr + 2) = Color.Red.R;
                            }
                            else
                            {
                                *pCurrentRowAddr = *(pCurrentRowAddr + 1) = *(pCurrentRowAddr + 2) = (Byte)255;
                            }
                        }
                        else
                        {
                            // When both lines sit in the same column, the first line's colour
                            // wins.
                            if (cameraInfo.uartRoadBuffer[i] == j)
                            {
                                *pCurrentRowAddr = Color.Red.B;
                                *(pCurrentRowAddr + 1) = Color.Red.G;
                                *(pCurrentRowAddr + 2) = Color.Red.R;

                            }
                            else if (cameraInfo.uartRoadBuffer[cameraInfo.uartImgHeight + i] == j)
                            {
                                *pCurrentRowAddr = Color.Red.R;
                                *(pCurrentRowAddr + 1) = Color.Red.G;
                                *(pCurrentRowAddr + 2) = Color.Red.B;
                            }
                            else
                            {
                                *pCurrentRowAddr = *(pCurrentRowAddr + 1) = *(pCurrentRowAddr + 2) = (Byte)255;
                            }
                        }

                        pCurrentRowAddr += (pixelSize / 8);
                    }
                }
            }
            cameraInfo.uartImg.UnlockBits(bmpData);         // 源图像解除锁定	

            pictureBox1.Image = cameraInfo.uartImg;
            // In road mode, both boxes show the same bitmap.
            pictureBox2.Image = cameraInfo.uartImg;
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // Any exception, such as GetPixel while a render holds the bitmap locked, leaves the
            // label unchanged.
            try
            {
                if (cameraInfo.uartImg != null)
                {
                    // Scales control coordinates to image pixels; for example, a 441-pixel-wide
                    // box over an 80-pixel image maps e.X 220 to 220*80/441 = 39.
                    int X = e.X * cameraInfo.uartImg.Width / pictureBox1.Width;
                    int Y = e.Y * cameraInfo.uartImg.Height / pictureBox1.Height;
                    if (X < 0 || X >= cameraInfo.uartImg.Width || Y < 0 || Y >= cameraInfo.uartImg.Height)
                    {
                        return;
                    }
                    Color pixel_Color = cameraInfo.uartImg.GetPixel(X, Y);
                    Byte gray = pixel_Color.R;
                    // Y is reported as Height - Y - 1, so row 0 is the bottom, matching the
                    // bottom-up row order of the drawing loops. The value shown is the red
                    // channel.
                    label_pictureBox1.Text = "(" + X.ToString()
                                              + "," + ((int)cameraInfo.uartImg.Height - Y - 1).ToString() + ")=" + gray.ToString();
                }
            }
            catch
            {
            }
        }

        private void pictureBox2_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (cameraInfo.binaryImg != null)
                {
                    // In histogram mode, pictureBox2 shows the histogram rather than binaryImg,
                    // and label_picture2 holds the threshold, so it is not overwritten.
                    if (comboBox_mode.Text == "直方图")
                    {
                        return;
                    }
                    // Same scaling as in pictureBox1_MouseMove, against pictureBox2's size.
                    int X = e.X * cameraInfo.binaryImg.Width / pictureBox2.Width;
                    int Y = e.Y * cameraInfo.binaryImg.Height / pictureBox2.Height;
                    if (X < 0 || X >= cameraInfo.binaryImg.Width || Y < 0 || Y >= cameraInfo.binaryImg.Height)
                    {
                        return;
                    }
                    Color pixel_Color = cameraInfo.binaryImg.GetPixel(X, Y);
                    Byte gray = pixel_Color.R;
                    label_picture2.Text = "(" + X.ToString()
                                             + "," + ((int)cameraInfo.binaryImg.Height - Y - 1).ToString() + ")=" + gray.ToString();
                }
            }
            catch
            {
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Opens the ImgFiles parent of all the date folders, creating it first if it is
            // missing.
            DirectoryInfo baseImgFolder = new DirectoryInfo(Application.StartupPath + "\\ImgFiles");
            if (baseImgFolder.Exists)
            {
                // Process.Start with a folder path opens that folder in the shell's file browser.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\ImgFiles");
            }
            else
            {
                baseImgFolder.Create();
                System.Diagnostics.Process.Start(Application.StartupPath + "\\ImgFiles");
            }
        }
    }
}

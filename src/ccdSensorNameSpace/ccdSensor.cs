/*
 * Shows one CCD sensor as a WinForms control: a live gray strip and its thresholded black/white
 * strip, plus a history image of the last imgRealHeight lines in gray and binary form. sensorID
 * picks this sensor's slot in the shared SerialPortStruct and ccdClass arrays and forms the
 * "ccd<id>..." setting keys, so it must be set before Load. Load reads the threshold, curve flag,
 * MCU-threshold flag and image height from the settings store via shareOCX.fileManange1, writing
 * defaults back when a key is missing, and the user handlers persist each change. The timer is
 * enabled only by adustItemsLocation, which SizeChanged calls, and each tick rebuilds all four
 * bitmaps.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using PrileRex;

namespace ccdSensorNameSpace
{
    public partial class ccdSensor : UserControl
    {
        #region 成员 ==========================================================

        /// <summary>
        /// Upper bound for the scaled history picture height in getPictureHeightWithRealHeight.
        /// </summary>
        public const short MAX_BOX_HEIGHT = 200;
        /// <summary>
        /// Index into SerialPortStruct.ccdData, ChanelBuffer, ccdShowWave and ccdClass.imgBuffer,
        /// and part of every setting key.
        /// </summary>
        public int sensorID = 0;
        /// <summary>
        /// Line count read by the tick: zero shows logo.png, otherwise it locates the oldest row in
        /// the ring of history rows.
        /// </summary>
        public int totalLines = 0;
        //区域控件
        Label lab = new Label();
       /// <summary>
       /// Threshold for the current tick, taken each tick from either the MCU channel value or
       /// thrInput.
       /// </summary>
       byte thr = 128;
       /// <summary>
       /// User threshold, loaded from settings and updated by textBox1_KeyUp.
       /// </summary>
       byte thrInput = 128;
        #endregion

        public ccdSensor()
        {
            InitializeComponent();
        }

        #region 窗体事件 ---------------------------------
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void ccdSensor_Load(object sender, EventArgs e)
        {
            //设置阈值
            string sFilePath = "ccd" + sensorID.ToString() + "thr=";
            // A result of "__Error" or blank is treated as a missing key, and the current default
            // is written back instead.
            string ret = shareOCX.fileManange1.getObject(13, sFilePath, ";");
            if (ret.Trim() != "__Error" && ret.Trim() != "")
            {
                try
                {
                    // Convert.ToByte throws on non-numeric text or values outside 0..255, so such
                    // a stored value falls back to 128.
                    thrInput = Convert.ToByte(ret);
                }
                catch
                {
                    thrInput = 128;
                }
            }
            else
            {
                //文件修改
                shareOCX.fileManange1.refreshObject(13, sFilePath, ";", thrInput.ToString());
            }
            textBox1.Text = thrInput.ToString();

            //设置显示与否
            sFilePath = "ccd" + sensorID.ToString() + "show=";
            ret = shareOCX.fileManange1.getObject(13, sFilePath, ";");
            if (ret.Trim() != "__Error" && ret.Trim() != "")
            {
                // Changing checkBox1.Checked here raises checkBox1_CheckedChanged, which also
                // updates ccdsNeedToShow and writes the flag back.
                if (ret.ToLower().Trim() == "true")
                    checkBox1.Checked = true;
                else
                    checkBox1.Checked = false;
            }
            else
            {
                //文件修改
                shareOCX.fileManange1.refreshObject(13, sFilePath, ";", checkBox1.Checked.ToString());
            }
            // Set again because the CheckedChanged handler does not run when the stored value
            // matches the current state.
            serialCtrlNamsSpace.SerialPortStruct.ccdShowWave[sensorID] = checkBox1.Checked;

            //设置是否使用MCU阈值
            sFilePath = "ccd" + sensorID.ToString() + "MCUThr=";
            ret = shareOCX.fileManange1.getObject(13, sFilePath, ";");
            if (ret.Trim() != "__Error" && ret.Trim() != "")
            {
                // Unchecking the MCU button here raises radioButton_MCUThr_CheckedChanged, which
                // writes the flag back.
                if (ret.ToLower().Trim() == "true")
                    radioButton_MCUThr.Checked = true;
                else
                    radioButton_MCUThr.Checked = false;
            }
            else
            {
                //文件修改
                shareOCX.fileManange1.refreshObject(13, sFilePath, ";", radioButton_MCUThr.Checked.ToString());
            }
            // Keeps the two modes mutually exclusive; only radioButton_MCUThr is consulted by the
            // tick.
            radioButton_Input.Checked = !radioButton_MCUThr.Checked;

            //设置图像高度

            sFilePath = "ccd" + sensorID.ToString() + "ImgHeight=";
            ret = shareOCX.fileManange1.getObject(13, sFilePath, ";");
            if (ret.Trim() != "__Error" && ret.Trim() != "")
            {
                try
                {
                    // No range check is done here; on a parse failure the default of 40 stays and
                    // the sensor number is reported in red.
                    imgRealHeight = Convert.ToInt16(ret);
               }
                catch
                {
                    shareOCX.commandShow1.show("", "sensor " + sensorID.ToString(), Color.Red);
                }
            }
            else
            {
                //文件修改
                shareOCX.fileManange1.refreshObject(13, sFilePath, ";", imgRealHeight.ToString());
            }
            textBox_ccdLines.Text = imgRealHeight.ToString();
        }
        #endregion

        #region 函数 ---------------------------------
        /// <summary>
        /// Finds the largest whole scale that keeps scale * imgHeight below MAX_BOX_HEIGHT, stores
        /// it in heightCeilSize and returns the scaled height. For 40 the loop stops at ret = 5
        /// (200 is not &lt; 200), so the scale is 4 and the result is 160; for 199 the scale is 1
        /// and the result is 199.
        /// </summary>
        private short getPictureHeightWithRealHeight(short imgHeight)
        {
            short ret = 1;             ///初始化变量
            int pictureHeight = MAX_BOX_HEIGHT;
            while (ret * imgHeight < MAX_BOX_HEIGHT) //一个格子显示高度之和 小于 图片最大高度 
                ret++;

            heightCeilSize = (short)(ret - 1);
            pictureHeight = heightCeilSize * imgHeight;
            return (short)pictureHeight;
        }
        #endregion

        #region CCD刷新程序 ---------------------------------
        /// <summary>
        /// Rebuilds the live strips and the history images on each tick and swaps them into the
        /// picture boxes.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //初始化图像
            Bitmap bit = new Bitmap(grayShow.Width, grayShow.Height);
            Bitmap bit_analy = new Bitmap(grayShow.Width, grayShow.Height);

            byte maxVal = 0;
            byte minVal = 255;
            //计算阈值
            if (radioButton_MCUThr.Checked)
            {
                // The MCU value is an int, so it is clamped to 0..255 before narrowing to byte.
                int tmp = serialCtrlNamsSpace.SerialPortStruct.ChanelBuffer[sensorID];
                if (tmp < 0)
                    tmp = 0;
                else if (tmp > 255)
                    tmp = 255;
                thr = (byte)tmp;
            }
            else
            {
                thr = thrInput;
            }


            try
            {
                for (int i = 0; i < grayShow.Width; i++)
                {
                    // Maps screen columns onto sensor pixels. With a sensor width of 128 and a
                    // strip 370 wide, column 185 reads pixel 185*128/370 = 64.
                    int x = i * ccdNameSpace.ccdClass.width / grayShow.Width;
                    byte val = serialCtrlNamsSpace.SerialPortStruct.ccdData[sensorID, x];

                    if (val > maxVal) maxVal = val;
                    if (val < minVal) minVal = val;

                    //计算二值化颜色
                    byte binarVal;
                    // Values below thr become black and values at or above it become white.
                    if (val < thr)
                        binarVal = 0;
                    else
                        binarVal = 255;



                    for (int j = 0; j < grayShow.Height; j++)
                    {
                        bit.SetPixel(i, j, Color.FromArgb((int)val, (int)val, (int)val));
                        bit_analy.SetPixel(i, j, Color.FromArgb((int)binarVal, (int)binarVal, (int)binarVal));
                    }
                }
            }
            catch
            {
                // On any failure, both new bitmaps are released and the previous images stay on
                // screen.
                shareOCX.commandShow1.show("Error", "SerialPortStruct.ccdData[sensorID, x]处异常 " + sensorID.ToString() + "\r\n", Color.Red);
                bit.Dispose(); bit_analy.Dispose();
                return;
            }

            //初始化图像
            Bitmap bit_img = new Bitmap((int)ccdNameSpace.ccdClass.width, imgRealHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Bitmap bitBin_img = new Bitmap((int)ccdNameSpace.ccdClass.width, imgRealHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            try
            {
                if (totalLines > 0)
                {
                    //计算行号偏移
                    int lineOffset = totalLines % imgRealHeight;
                    int line = totalLines > imgRealHeight ? lineOffset : 0;
                    for (int i = 0; i < imgRealHeight; i++)//位置
                    {
                        // Start of the current row in this sensor's flattened buffer.
                        int offset = ccdNameSpace.ccdClass.width * line;
                        // Rows are flipped: the oldest is drawn at the bottom and the newest at
                        // the top.
                        int lineUse = imgRealHeight - 1 - i;
                        for (int j = 0; j < ccdNameSpace.ccdClass.width; j++)
                        {

                            byte val = ccdNameSpace.ccdClass.imgBuffer[sensorID, offset + j];
                            bit_img.SetPixel(j, lineUse, Color.FromArgb((int)val, (int)val, (int)val));
                            // As in the live row, a value below thr is black and one at or above
                            // it is white.
                            val = (byte)((val >= thr) ? 255 : 0);
                            bitBin_img.SetPixel(j, lineUse, Color.FromArgb((int)val, (int)val, (int)val));
                        }
                        line++;
                        // Wraps the ring index back to row 0 after the last row.
                        line %= imgRealHeight;
                    }

                    // Stretch replaces the designer's Zoom so the narrow bitmap fills the box; the
                    // logo branch leaves the mode as it was.
                    pictureBox_binary.SizeMode = PictureBoxSizeMode.StretchImage;
                    pictureBox_gray.SizeMode = PictureBoxSizeMode.StretchImage;

                }
                else
                {
                    bit_img.Dispose(); bitBin_img.Dispose();
                    // Loaded from the application folder; both history boxes then share this one
                    // bitmap.
                    bit_img = new Bitmap(System.IO.Path.Combine(Application.StartupPath, "logo.png"));
                    bitBin_img = bit_img;
                }
            }
            catch
            {
                // Releases everything built this tick and keeps the old images.
                shareOCX.commandShow1.show("Error", "ccdClass.imgBuffer[sensorID, offset + j] " + sensorID.ToString() + "\r\n", Color.Red);
                bit.Dispose(); bit_analy.Dispose(); bit_img.Dispose(); bitBin_img.Dispose();
                return;
            }


            label_grayExtreme.Text = "最小最大灰度=" + minVal.ToString() + "," + maxVal.ToString();
            // The last tick's images are released once the new ones are shown.
            Image[] old = { grayShow.Image, binaryShow.Image, pictureBox_gray.Image, pictureBox_binary.Image };
            // The new images are assigned before the old ones are disposed, so no box ever shows a
            // disposed image.
            grayShow.Image = bit;
            binaryShow.Image = bit_analy;
            pictureBox_gray.Image = bit_img;
            pictureBox_binary.Image = bitBin_img;
            foreach (Image image in old) if (image != null) image.Dispose();
        }
        #endregion

        #region 输入阈值点击事件 ---------------------------------
        /// <summary>
        /// Runs on every key release. Text that parses as 0..255 becomes thrInput and is saved
        /// immediately, so "300" shows the message box. Blank text is replaced with "0" without
        /// changing thrInput.
        /// </summary>
        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            byte res = 255;
            if (byte.TryParse(textBox1.Text, out res))
            {
                // Parses the same text again, so it cannot fail once TryParse has succeeded.
                thrInput = Convert.ToByte(textBox1.Text);
                shareOCX.fileManange1.refreshObject(13, "ccd" + sensorID.ToString() + "thr=", ";", thrInput.ToString());
            }
            else if (textBox1.Text.Trim() == "")
            {
                textBox1.Text = "0";
                return;
            }
            else
            {
                MessageBox.Show("阈值输入错误！\n必须在0~255之间哦");
                return;
            }
        }
        #endregion

        #region 曲线显示 ---------------------------------
        /// <summary>
        /// Records this sensor's curve flag, then ORs the flags of all ccdNumbers sensors.
        /// ccdsNeedToShow stays true while any sensor still shows its curve.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            serialCtrlNamsSpace.SerialPortStruct.ccdShowWave[sensorID] = checkBox1.Checked;
            bool result = false;
            for (int i = 0; i < ccdNameSpace.ccdClass.ccdNumbers; i++)
                result |= serialCtrlNamsSpace.SerialPortStruct.ccdShowWave[i];

            ccdNameSpace.ccdClass.ccdsNeedToShow = result;

            shareOCX.fileManange1.refreshObject(13, "ccd" + sensorID.ToString() + "show=", ";", checkBox1.Checked.ToString());

        }
        #endregion

        #region 双击 ---------------------------------
        private void ccdSensor_DoubleClick(object sender, EventArgs e)
        {
        }
        #endregion

        #region 选择使用MCU计算阈值 ---------------------------------
        /// <summary>
        /// Fires both when the MCU button is checked and when it is unchecked by selecting Input,
        /// so one handler saves both directions.
        /// </summary>
        private void radioButton_MCUThr_CheckedChanged(object sender, EventArgs e)
        {
            string sFilePath = "ccd" + sensorID.ToString() + "MCUThr=";
            shareOCX.fileManange1.refreshObject(13, sFilePath, ";", radioButton_MCUThr.Checked.ToString());
        }
        #endregion

        #region 控件大小变化 ---------------------------------
        /// <summary>
        /// Recomputes the history height and lays the control out again. The layout sets
        /// this.Height and may raise this event once more, but that pass computes the same height
        /// and stops.
        /// </summary>
        private void ccdSensor_SizeChanged(object sender, EventArgs e)
        {
            short pictureHeight = getPictureHeightWithRealHeight(imgRealHeight);
            adustItemsLocation(pictureHeight);
        }
        #endregion

        #region 图像鼠标变化 ---------------------------------
        /// <summary>
        /// Maps the mouse X onto a sensor pixel, clamped to 0..width-1, and shows the index and
        /// live value. Over a 370-wide strip with width 128, X = 100 gives pixel 34.
        /// </summary>
        private void grayShow_MouseMove_1(object sender, MouseEventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            int offsetX = e.X * ccdNameSpace.ccdClass.width / pb.Width;
            if (offsetX < 0)
                offsetX = 0;
            else if (offsetX >= ccdNameSpace.ccdClass.width)
                offsetX = ccdNameSpace.ccdClass.width - 1;
            label_location.Text = "坐标=" + offsetX.ToString() + "," + serialCtrlNamsSpace.SerialPortStruct.ccdData[sensorID, offsetX];
        }

        /// <summary>
        /// Maps the mouse to a bitmap pixel, assuming the image is stretched over the whole box. It
        /// reads R because the gray pixels have R = G = B.
        /// </summary>
        private void pictureBox_gray_MouseMove(object sender, MouseEventArgs e)
        {
            if (pictureBox_gray.Image != null)
            {
                Bitmap pbSource = pictureBox_gray.Image as Bitmap;
                int x = e.X * pbSource.Width / pictureBox_gray.Width;
                int y = e.Y * pbSource.Height / pictureBox_gray.Height;
                if (x < 0 || x >= pbSource.Width || y < 0 || y >= pbSource.Height) return;
                Color pix = pbSource.GetPixel(x, y);
                byte val = pix.R;
                // Rescales to history rows and flips the row so 0 is the bottom, oldest line. For
                // a history bitmap this is the identity, since its height is imgRealHeight.
                y = y * imgRealHeight / pbSource.Height;
                label_location.Text = "(" + x.ToString() + "," + (imgRealHeight - y - 1) + ")=" + val.ToString();
            }
        }

        /// <summary>
        /// Same mapping as the gray history box; the value shown here is always 0 or 255 for a
        /// history bitmap.
        /// </summary>
        private void pictureBox_binary_MouseMove(object sender, MouseEventArgs e)
        {
            if (pictureBox_binary.Image != null)
            {
                Bitmap pbSource = pictureBox_binary.Image as Bitmap;
                int x = e.X * pbSource.Width / pictureBox_binary.Width;
                int y = e.Y * pbSource.Height / pictureBox_binary.Height;
                if (x < 0 || x >= pbSource.Width || y < 0 || y >= pbSource.Height) return;
                Color pix = pbSource.GetPixel(x, y);
                byte val = pix.R;
                y = y * imgRealHeight / pbSource.Height;
                label_location.Text = "(" + x.ToString() + "," + (imgRealHeight - y - 1) + ")=" + val.ToString();
            }
        }
        #endregion

        #region 输入行数 ---------------------------------
        private void textBox_ccdLines_Enter(object sender, EventArgs e)
        {
            // Shows the allowed range as a prompt in the shared command window.
            shareOCX.commandShow1.show("", "请输入图像高度(1~199)", Color.Yellow);

        }

        /// <summary>
        /// Validates 1..199 and saves the value, but does not change imgRealHeight; ccdSensor_Load
        /// reads the saved value.
        /// </summary>
        private void textBox_ccdLines_Leave(object sender, EventArgs e)
        {
            string strLines = textBox_ccdLines.Text;
            try
            {
                // Throws on non-numeric text or values outside short; the catch below reports it.
                short val = Convert.ToInt16(strLines);
                if (val < 1 || val > 199)
                {
                    shareOCX.commandShow1.show("", "图像高度是1~199，请从新输入", Color.Red);
                    return;
                }
                shareOCX.fileManange1.refreshObject(13, "ccd" + sensorID.ToString() + "ImgHeight=", ";", val.ToString());
                shareOCX.commandShow1.show("", "图像高度成功设为:" + val.ToString(), Color.Yellow);
            }
            catch
            {
                shareOCX.commandShow1.show("", "图像高度输入异常，修改失败!", Color.Red);
            }

        }
        #endregion

        #region 控件位置调通 ---------------------------------
        /// <summary>
        /// 调整控件位置
        /// </summary>
        /// <param name="imgHeight"></param>
        public void adustItemsLocation(short imgHeight)
        {
            label1.Location = new Point(5, 5);
            label_grayExtreme.Location = new Point(label1.Location.X + label1.Width + 10, label1.Location.Y);
                label_location.Location = new Point(label_grayExtreme.Location.X + label_grayExtreme.Width + 10, label_grayExtreme.Location.Y);

            grayShow.Location = new Point(10, label1.Location.Y + label1.Height + 5);
            grayShow.Width = this.Width - 2 * 10;
            grayShow.Height = 30;

            pictureBox_gray.Location = new Point(10, grayShow.Location.Y + grayShow.Height + 10);
            pictureBox_gray.Width = grayShow.Width;
            pictureBox_gray.Height = imgHeight;



            label2.Location = new Point(5, pictureBox_gray.Location.Y + pictureBox_gray.Height + 5);
            binaryShow.Location = new Point(10, label2.Location.Y + label2.Height + 5);
            binaryShow.Width = grayShow.Width;
            binaryShow.Height = grayShow.Height;

            pictureBox_binary.Location = new Point(10, binaryShow.Location.Y + binaryShow.Height + 10);
            pictureBox_binary.Width = binaryShow.Width;
            pictureBox_binary.Height = imgHeight;

            radioButton_MCUThr.Location = new Point(5, pictureBox_binary.Location.Y + pictureBox_binary.Height + 5);
            radioButton_Input.Location = new Point(radioButton_MCUThr.Location.X + radioButton_MCUThr.Width + 5, radioButton_MCUThr.Location.Y);
            textBox1.Location = new Point(radioButton_Input.Location.X + radioButton_Input.Width + 5, radioButton_Input.Location.Y);
                label_ccdLines.Location=new Point(textBox1.Location.X+textBox1.Width+5,textBox1.Location.Y+3);
                textBox_ccdLines.Location = new Point(label_ccdLines.Location.X + label_ccdLines.Width + 5, textBox1.Location.Y);
                checkBox1.Location = new Point(textBox_ccdLines.Location.X + textBox_ccdLines.Width + 10, textBox_ccdLines.Location.Y);
            

            // The control ends 10 px below the radio-button row.
            this.Height = radioButton_Input.Location.Y + radioButton_Input.Height + 10;
            // Refreshing begins only after the first layout.
            timer1.Enabled = true;
        }
        #endregion
        //实例变量
        public short heightCeilSize = 1;
        /// <summary>
        /// Number of rows in the history ring and bitmaps; default 40.
        /// </summary>
        public short imgRealHeight = 40;
    }
}

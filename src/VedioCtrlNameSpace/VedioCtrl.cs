/*
 * Runs a capture window. After a startup warning it builds a Cam on pictureBox1's handle, and the
 * menu starts or stops that Cam together with VedioTimer. Each 50 ms tick copies a frame through
 * the clipboard, crops it to the ImgCut rectangle that button1 writes, optionally flips it,
 * shrinks it by the two combo selections and shows the result in CamPic. The tick also records the
 * source and result sizes that the two MouseMove handlers use to map pointer positions to image
 * pixels. While saveAsBMP is on, each tick also writes the cropped frame to a numbered file, and
 * AVI recording is handed to Capm while the timer is stopped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
namespace VedioCtrlNameSpace
{
    public partial class VedioCtrl : Form
    {
        public Cam Capm;
        /// <summary>
        /// Built once when the form is created, so the date in this folder stays the same for the
        /// whole run; AVI files are written under it.
        /// </summary>
        private DirectoryInfo imgBaseFolder = new DirectoryInfo( Application.StartupPath + "\\AVI\\"+DateTime.Now.ToString("yyyy-MM-dd")+"\\");
        private string fileName = "";

        private bool saveAsBMP;//是否保存成bmp格式图片
        private bool CreatAFolderForUart;//是否已经新建文件夹
        private int UartImageSaveCount;//采集到的图像计数
        private DirectoryInfo UartImgFolder;//通过串口保存的图像文件夹

        /// <summary>
        /// Size of the last result bitmap shown in CamPic; both stay 0 until a tick succeeds, which
        /// CamPic_MouseMove checks before mapping.
        /// </summary>
        private int camPicWidth;
        private int camPicHeight;

        /// <summary>
        /// Size of the last uncropped source frame, read by pictureBox1_MouseMove.
        /// </summary>
        private int picWidth;
        private int picHeight;

        /// <summary>
        /// Last result bitmap shown in CamPic; CamPic_MouseMove reads pixels from it, and the next
        /// tick disposes it after replacing it.
        /// </summary>
        Bitmap GryBmp2;

        public VedioCtrl()
        {
        
            InitializeComponent();
        }

        private void VedioCtrl_Load(object sender, EventArgs e)
        {
            // Choosing Cancel closes the form before any Cam exists, so Capm stays null.
            if (MessageBox.Show("由于技术原因，视频采集功能仅支持USB2.0视频设备\n强行使用其它设备可能导致蓝屏现象！\n", "警告!!!", MessageBoxButtons.OKCancel).ToString().ToLower().Trim()
                == "cancel")
            {
                this.Close();
                return;
            }
            
            
            // The Cam gets pictureBox1's handle and its size at load time; VedioCtrl_SizeChanged
            // later resizes the box but passes no new size to Capm.
            Capm = new Cam(pictureBox1.Handle, 0, 0, pictureBox1.Width, pictureBox1.Height);

            // Index 0 of each list means no reduction in the tick; with no selection the index
            // would be -1 and the tick's divisor would be 0.
            comboBox_hang.SelectedIndex = 0;
            comboBox_lie.SelectedIndex = 0;
        }

        /// <summary>
        /// 
        /// 关闭相机并且关闭定时器
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VedioCtrl_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any exception from Stop is ignored, including when Capm was never created after a
            // cancelled warning, so the timer is still disabled.
            try{Capm.Stop();}catch{}
            VedioTimer.Enabled = false;
        }



        /// <summary>
        /// 
        /// 开启相机并且开启定时器
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startVedioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Capm.Start();
            VedioTimer.Enabled = true;
        }

        /// <summary>
        /// 
        /// 关闭相机并且关闭定时器
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stopVedioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Capm.Stop();
            VedioTimer.Enabled = false;
        }

        private void 图像大小ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Capm.capDlgVideoFormat();
        }

        private void 色彩校正ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Capm.capDlgVideoSource();
        }

        /// <summary>
        /// 定时采集图像并裁剪
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VedioTimer_Tick(object sender, EventArgs e)
        {
            
            
            // Any exception anywhere in the tick is swallowed, so that frame is skipped and the
            // previous image stays in CamPic.
            try
            {
                //获取原始高清图像
                Capm.CopyToClipBoard();
                // The frame travels through the system clipboard: Capm copies it, GetImage reads
                // it back, and it is copied into SrcBmp so the clipboard image can be disposed
                // right away.
                Image clipImg = Clipboard.GetImage();
                Bitmap SrcBmp = new Bitmap(clipImg);
                clipImg.Dispose();

                //裁剪并拷贝
                if (ImgCut.x1 == 0 && ImgCut.y1 == 0 && ImgCut.x2 == 0 && ImgCut.y2 == 0)
                {//四个参数全为0时表示自动生成四个参数
                    textBox_1x.Text = "0";
                    textBox_1Y.Text = "0";
                    textBox_2x.Text = SrcBmp.Width.ToString();
                    textBox_2Y.Text = SrcBmp.Height.ToString();
                    ImgCut.x2 = SrcBmp.Width;
                    ImgCut.y2 = SrcBmp.Height;
                }

                 //初始化裁剪矩形
                Bitmap CutBmp = new Bitmap(ImgCut.x2 - ImgCut.x1 + 1, ImgCut.y2 - ImgCut.y1 + 1);

                //将裁剪结果复制到CutBmp指定区域
                Graphics g = Graphics.FromImage(CutBmp);
                // CutBmp is one pixel larger than the corner difference in each direction: with
                // auto corners on a 640x480 frame it is 641x481. The source rectangle starts at
                // (x1, y1) with that same size, so pixels are copied 1:1.
                g.DrawImage(
                    SrcBmp//原始图片
                    , new Rectangle(0, 0, CutBmp.Width, CutBmp.Height)//目标矩形
                    , new Rectangle(ImgCut.x1, ImgCut.y1, CutBmp.Width, CutBmp.Height)//源矩形
                    , GraphicsUnit.Pixel);
                g.Dispose();

                if (checkBox_Xflip.Checked)
                {
                    CutBmp.RotateFlip(RotateFlipType.RotateNoneFlipX);
                }

                if (checkBox_YFlip.Checked)
                {
                    // Rotate180FlipX amounts to a vertical flip, so with both boxes checked the
                    // frame is mirrored on both axes.
                    CutBmp.RotateFlip(RotateFlipType.Rotate180FlipX);
                }


                // comboBox_hang's index sets the width: index 0 keeps the width minus one, and
                // index n divides it by n+1, so 641 wide at index 2 gives 213.
                int picWith;
                //获取采集宽度
                if (comboBox_hang.SelectedIndex == 0)
                {
                    picWith = CutBmp.Width - 1;
                }
                else
                {
                    picWith = CutBmp.Width / (comboBox_hang.SelectedIndex + 1);
                }

                // comboBox_lie sets the height the same way: 481 high gives 480 at index 0 and 240
                // at index 1.
                int picHight;
                //获取采集高度
                if (comboBox_lie.SelectedIndex == 0)
                {
                    picHight = CutBmp.Height - 1;
                }
                else
                {
                    picHight = CutBmp.Height / (comboBox_lie.SelectedIndex + 1);
                }
                
                
                
                //将得到的矩形拉升成采集大小
                GryBmp2 = new Bitmap(picWith, picHight);
                Graphics g2 = Graphics.FromImage(GryBmp2);
                // The whole cropped frame is scaled into the smaller bitmap, so the reduction is
                // done by resampling rather than by picking single rows or columns.
                g2.DrawImage(
                    CutBmp
                    , new Rectangle(0, 0, GryBmp2.Width, GryBmp2.Height)//目标矩形
                    , new Rectangle(0, 0, CutBmp.Width, CutBmp.Height)//原始矩形
                    , GraphicsUnit.Pixel);
                g2.Dispose();



                // The last tick's picture is released once the new one is shown.
                Image oldCamPic = CamPic.Image;
                CamPic.Image = GryBmp2;
                if (oldCamPic != null) oldCamPic.Dispose();

                //更新图像尺度
                camPicWidth = GryBmp2.Width;
                camPicHeight = GryBmp2.Height;

                // These hold the uncropped frame size, while camPicWidth and camPicHeight hold the
                // reduced result.
                picWidth = SrcBmp.Width;
                picHeight = SrcBmp.Height;

                textBox_picSize.Text = "Lsize(W*H)=" + picWidth.ToString() + "," + picHeight.ToString();

                textBox_camPicSize.Text = "Rsize(W*H)=" + camPicWidth.ToString() + "," + camPicHeight.ToString();
                


                

                if (saveAsBMP)
                {//保存摄像头截出来的视频流为bmp格式
                    if (CreatAFolderForUart == false)
                    {
                        // The folder is named from the date and time under the application base.
                        // The flag is set only when that folder was missing, so if it already
                        // existed the next tick builds the path again from the new time.
                        UartImgFolder = new DirectoryInfo(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase
                            + "Vedio_bmp\\" + DateTime.Now.ToString("yyyy-MM-dd") + "\\" + DateTime.Now.Hour.ToString() + "h" +
                            DateTime.Now.Minute.ToString() + "Min" + DateTime.Now.Second.ToString() + "\\");

                        if (!UartImgFolder.Exists)
                        {//文件夹不存在
                            //新建文件夹
                            CreatAFolderForUart = true;
                            UartImgFolder.Create();
                        }
                    }

                    //生成文件名
                    string uartImageName;
                    // Names are padded to four digits: 7 gives 0007 and 42 gives 0042, and from
                    // 1000 on the number is used as is, e.g. 12345.
                    if (UartImageSaveCount < 10)
                    {
                        uartImageName = "000" + UartImageSaveCount.ToString();
                    }
                    else if (UartImageSaveCount < 100)
                    {
                        uartImageName = "00" + UartImageSaveCount.ToString();
                    }
                    else if (UartImageSaveCount < 1000)
                    {
                        uartImageName = "0" + UartImageSaveCount.ToString();
                    }
                    else
                    {
                        uartImageName = UartImageSaveCount.ToString();
                    }
                    string picPath = UartImgFolder + "图像" + uartImageName + ".bmp";
                    UartImageSaveCount++;

                    // The saved frame is the cropped and flipped one, not the reduced one shown in
                    // CamPic.
                    CutBmp.Save(picPath);
                }
                // These two are disposed only when the tick gets this far; GryBmp2 is kept because
                // CamPic shows it.
                SrcBmp.Dispose();
                CutBmp.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each field must parse as an integer; the first non-numeric field stops the method with a
        /// message, and ImgCut is left unchanged.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int x1 = 0;
            int y1 = 0;
            int x2 = 0;
            int y2 = 0;
            int no = 0;


            if (int.TryParse(textBox_1x.Text, out no))
            {
                x1 = Convert.ToInt32(textBox_1x.Text);
            }
            else
            {
                MessageBox.Show("请输入数字");
                return;
            }

            if (int.TryParse(textBox_1Y.Text, out no))
            {
                y1 = Convert.ToInt32(textBox_1Y.Text);
            }
            else
            {
                MessageBox.Show("请输入数字");
                return;
            }

            if (int.TryParse(textBox_2x.Text, out no))
            {
                x2 = Convert.ToInt32(textBox_2x.Text);
            }
            else
            {
                MessageBox.Show("请输入数字");
                return;
            }

            if (int.TryParse(textBox_2Y.Text, out no))
            {
                y2 = Convert.ToInt32(textBox_2Y.Text);
            }
            else
            {
                MessageBox.Show("请输入数字");
                return;
            }

            // Coordinates must lie in [0,1000], and the bottom-right corner may equal the
            // top-left, which gives a 1x1 crop.
            if (x1 < 0 || y1 < 0 || x2 < 0 || y2 < 0 || x1 > 1000 || y1 > 1000 || x2 > 1000 || y2 > 1000)
            {
                MessageBox.Show("您输入的数据范围必须在[0,1000]区间");
                return;
            }

            if (x2 < x1 || y2 < y1)
            {
                MessageBox.Show("右下角的点坐标必须比左上角的大");
                return;
            }

            // The tick reads ImgCut on its next run. Entering all zeros puts it back into auto
            // mode, where the corners are set to the full frame.
            ImgCut.x1 = x1;
            ImgCut.y1 = y1;
            ImgCut.x2 = x2;
            ImgCut.y2 = y2;
        }

        private void pauseToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void VedioCtrl_SizeChanged(object sender, EventArgs e)
        {
            //调整PictureBox的大小并设定其位置
            pictureBox1.Width = ((this.ClientRectangle.Width) / 2) - 6;
            // With a 778x453 client area, a 24-high menu and the 105-high panel, each box becomes
            // 383 wide and 318 high.
            pictureBox1.Height = (this.ClientRectangle.Height) - menuStrip1.Height - panel1.Height - 6;

            CamPic.Width = pictureBox1.Width;
            CamPic.Height = pictureBox1.Height;

            pictureBox1.Location = new Point(2, menuStrip1.Height + 2);
            // CamPic sits 2 pixels right of pictureBox1, at x = 2 + 2 + 383 = 387 in that example.
            CamPic.Location = new Point(2 + pictureBox1.Location.X + pictureBox1.Width, pictureBox1.Location.Y);

            //设定panel1的位置尺寸
            panel1.Location = new Point(2, (CamPic.Location.Y + CamPic.Height) + 2);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Only the top Vedio_bmp folder is opened, not the time-named subfolder of a session.
            DirectoryInfo UartImgFolder = new DirectoryInfo(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase
                            + "Vedio_bmp");

            if (UartImgFolder.Exists)
            {//打开文件夹
                System.Diagnostics.Process.Start("Explorer.exe", UartImgFolder.ToString());
            }
            else
            {
                MessageBox.Show("您还没有保存过BMP格式图像\n文件夹不存在");
                return;
            }
        }

        private void saveAsBmpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starting BMP saving resets the counter and the folder flag, so each session gets a
            // new time-named folder and numbering restarts at 0000.
            this.saveAsBMP = true;
            this.CreatAFolderForUart = false;
            UartImageSaveCount = 0;
        }

        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.saveAsBMP = false;
        }

        private void CamPic_MouseMove(object sender, MouseEventArgs e)
        {
            // The pointer is scaled from box size to bitmap size: X 200 in a 397-wide box over a
            // 320-wide bitmap gives 320*200/397 = 161. The red channel of that pixel is shown.
            if (camPicWidth > 0 && camPicHeight > 0)
            {
                string rx, ry;
                rx = (camPicWidth * e.X / CamPic.Width).ToString();
                ry = (camPicHeight * e.Y / CamPic.Height).ToString();

                label1.Text = "图像坐标=" + rx + "," + ry + "," + GryBmp2.GetPixel((camPicWidth * e.X / CamPic.Width), (camPicHeight * e.Y / CamPic.Height)).R.ToString();
            }
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            string rx, ry;
            // Before the first successful tick picWidth and picHeight are 0, so both coordinates
            // read 0.
            rx = (picWidth * e.X / pictureBox1.Width).ToString();
            ry = (picHeight * e.Y / pictureBox1.Height).ToString();


            label1.Text = "图像坐标=" + rx + "," + ry;
        }

        private void saveAsVedioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The file name holds only the hour, minute and second, and it goes inside the date
            // folder of imgBaseFolder.
            fileName = "\\" + DateTime.Now.Hour.ToString() + "h" +
                DateTime.Now.Minute.ToString() + "Min" + DateTime.Now.Second.ToString() + "s.avi";

            //检测文件夹是否存在
            if (!imgBaseFolder.Exists)
            {//文件夹不存在
                imgBaseFolder.Create();
            }

            // The preview timer is stopped before recording starts and is turned back on in
            // stopSaveVedioToolStripMenuItem_Click.
            VedioTimer.Enabled = false;
            this.Capm.Kinescope(imgBaseFolder+fileName);
        }

        private void stopSaveVedioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Capm.StopKinescope();
            VedioTimer.Enabled = true;
        }

        
       
    }
}

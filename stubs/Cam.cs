// 替身(stand-in)：USB摄像头及其视频采集驱动是一个设备，这里没有。本类只有VedioCtrl调用的成员：
// 开始后每66ms画一帧测试图像(灰度渐变上移动的白条)显示在预览窗口中；CopyToClipBoard把画出的一帧放到剪贴板；
// Kinescope开始录像，StopKinescope把录下的帧写成指定的未压缩AVI文件；两个设置对话框只给出提示。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VedioCtrlNameSpace
{
    public class Cam
    {
        private const int frameWidth = 320;
        private const int frameHeight = 240;
        private const int frameRate = 15;
        private PictureBox view;
        private Timer timer = new Timer();
        private int frameCount = 0;
        private string aviPath;
        private List<byte[]> aviFrames = new List<byte[]>();

        public Cam(IntPtr handle, int left, int top, int width, int height)
        {
            view = Control.FromHandle(handle) as PictureBox;
            timer.Interval = 1000 / frameRate;
            timer.Tick += new EventHandler(timer_Tick);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            Bitmap frame = drawFrame();
            if (aviPath != null)
            {
                //BMP文件头之后就是AVI所需的自下而上的BGR像素
                MemoryStream bmp = new MemoryStream();
                frame.Save(bmp, ImageFormat.Bmp);
                byte[] bytes = bmp.ToArray();
                int offset = BitConverter.ToInt32(bytes, 10);
                byte[] pixels = new byte[bytes.Length - offset];
                Array.Copy(bytes, offset, pixels, 0, pixels.Length);
                aviFrames.Add(pixels);
            }
            if (view != null)
            {
                view.Image = frame;
            }
        }

        private Bitmap drawFrame()
        {
            Bitmap frame = new Bitmap(frameWidth, frameHeight, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(frame))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(frameWidth, 0), Color.Black, Color.White))
            {
                g.FillRectangle(brush, 0, 0, frameWidth, frameHeight);
                g.FillRectangle(Brushes.White, frameCount * 4 % frameWidth, 0, 16, frameHeight);
            }
            frameCount++;
            return frame;
        }

        public void Start()
        {
            timer.Enabled = true;
        }

        public void Stop()
        {
            timer.Enabled = false;
        }

        public void capDlgVideoFormat()
        {
            MessageBox.Show("模拟摄像头的图像大小固定为" + frameWidth + "x" + frameHeight);
        }

        public void capDlgVideoSource()
        {
            MessageBox.Show("模拟摄像头没有色彩设置");
        }

        public void CopyToClipBoard()
        {
            Clipboard.SetImage(drawFrame());
        }

        public void Kinescope(string path)
        {
            aviPath = path;
            aviFrames.Clear();
            timer.Enabled = true;
        }

        public void StopKinescope()
        {
            if (aviPath == null)
            {
                return;
            }
            int frameSize = frameWidth * frameHeight * 3;
            int n = aviFrames.Count;
            int moviSize = 4 + n * (8 + frameSize);
            using (BinaryWriter w = new BinaryWriter(File.Create(aviPath)))
            {
                Action<string> fourcc = delegate (string s) { w.Write(Encoding.ASCII.GetBytes(s)); };
                fourcc("RIFF"); w.Write(4 + 208 + 8 + moviSize + 8 + 16 * n); fourcc("AVI ");
                fourcc("LIST"); w.Write(200); fourcc("hdrl");
                fourcc("avih"); w.Write(56);
                foreach (int v in new int[] { 1000000 / frameRate, frameSize * frameRate, 0, 0x10, n, 0, 1, frameSize, frameWidth, frameHeight, 0, 0, 0, 0 })
                {
                    w.Write(v);
                }
                fourcc("LIST"); w.Write(124); fourcc("strl");
                fourcc("strh"); w.Write(56); fourcc("vids"); fourcc("DIB ");
                w.Write(0); w.Write(0);
                foreach (int v in new int[] { 0, 1, frameRate, 0, n, frameSize, -1, 0 })
                {
                    w.Write(v);
                }
                w.Write((short)0); w.Write((short)0); w.Write((short)frameWidth); w.Write((short)frameHeight);
                fourcc("strf"); w.Write(40);
                w.Write(40); w.Write(frameWidth); w.Write(frameHeight); w.Write((short)1); w.Write((short)24);
                w.Write(0); w.Write(frameSize); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
                fourcc("LIST"); w.Write(moviSize); fourcc("movi");
                foreach (byte[] pixels in aviFrames)
                {
                    fourcc("00db"); w.Write(frameSize); w.Write(pixels, 0, frameSize);
                }
                fourcc("idx1"); w.Write(16 * n);
                for (int i = 0; i < n; i++)
                {
                    fourcc("00db"); w.Write(0x10); w.Write(4 + i * (8 + frameSize)); w.Write(frameSize);
                }
            }
            aviPath = null;
            aviFrames.Clear();
        }
    }
}

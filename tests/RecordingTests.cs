/*
 * Checks recording and playback. When a record check box on the data-source control is on, decoded
 * data is appended to a file for that kind, and fileManage keeps that file's path in a static
 * field. Record toggles a box on the UI thread; Lines reads a kind's current file. Data arrives
 * through a Board's Send or by calling fileManage directly. Playback is driven by setting a
 * panel's private fields and calling its handlers through reflection. Registration and the group
 * ID are static settings, so tests set them and clear registration in finally.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CameraNameSpace;
using ConfigNameSpace;
using fileManageNameSpace;
using serialCtrlNamsSpace;
using Xunit;

namespace PrileRex.Tests
{
    public class RecordingTests
    {
        public RecordingTests()
        {
            Ui.Run(() => { });
        }

        static void Record(string checkBox, bool on)
        {
            Ui.Run(() => ((CheckBox)Ui.Get(shareOCX.dataSource1, checkBox)).Checked = on);
        }

        static string[] Lines(string file)
        {
            // Get with a Type reads a static field; a null path means nothing has been recorded
            // yet and gives no lines, so WaitFor keeps polling.
            string path = (string)Ui.Get(typeof(fileManage), file);
            return path == null ? new string[0] : File.ReadAllLines(path);
        }

        [Fact]
        public void LearningModeRecordsAScopeFileThatWaveShowLoadsBack()
        {
            // Seventeen channels make each sample line hold 17 values, which the assertions below
            // count.
            shareOCX.serialCtrl1.reCalcUartPara(17);
            // Index 0 is kept only while samples are awaited; finally restores index 1 for later
            // tests.
            Ui.Run(() => shareOCX.serialCtrl1.comboBox3.SelectedIndex = 0);
            Record("checkBox_scope", true);
            try
            {
                // More than 20 lines means the header plus at least 20 samples.
                Ui.WaitFor(() => Lines("scopeFile").Length > 20, "learning-mode samples in the .scope file");
            }
            finally
            {
                Ui.Run(() => shareOCX.serialCtrl1.comboBox3.SelectedIndex = 1);
            }
            // The path is read while recording is still on, and the file is read through this
            // saved copy.
            string file = (string)Ui.Get(typeof(fileManage), "scopeFile");
            Record("checkBox_scope", false);
            // A short pause lets pending writes finish before the file is read.
            System.Threading.Thread.Sleep(300);
            string[] lines = File.ReadAllLines(file);
            // The first line is the header "__ScopeData"; each later line ends in a comma, which
            // RemoveEmptyEntries drops before counting.
            Assert.Equal("__ScopeData", lines[0]);
            Assert.Equal(17, lines[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length);

            object wave = Ui.Get(Ui.Main, "waveShow1");
            Ui.Run(() =>
            {
                // scopeStr gets every line, header included, and getScopeData parses them;
                // valueCount must equal the line count minus the header.
                Ui.Set(wave, "scopeStr", lines);
                Ui.Call(wave, "getScopeData");
            });
            Assert.Equal(lines.Length - 1, SerialPortStruct.valueCount);
            int[] last = lines.Last().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
            // Sample k is in valueBuffer row k, so file line n is row n - 1; with 22 lines, the
            // last sample is in row 20.
            Assert.Equal(last[0], SerialPortStruct.valueBuffer[lines.Length - 2, 0]);
            Assert.Equal(last[1], SerialPortStruct.valueBuffer[lines.Length - 2, 1]);
        }

        [Fact]
        public void ACcdFilePlaysBackInTheCcdPanel()
        {
            ccdNameSpace.ccd panel = Panels.Ccd();
            Record("checkBox_ccd", true);
            // Byte 0 is the sensor number 1 and bytes 1-128 hold i + 7, so pixel 0 is 8 and pixel
            // 127 is 135; the last bytes stay zero.
            byte[] line = new byte[134];
            line[0] = 1;
            for (int i = 1; i <= 128; i++) line[i] = (byte)(i + 7);
            // saveCCDData writes straight to the ccd file while its box is on, with no serial
            // frame.
            fileManage.saveCCDData(line);
            string file = (string)Ui.Get(typeof(fileManage), "ccdFile");
            Record("checkBox_ccd", false);

            // comboBox1 stays at index 1 during playback, ccdStr holds the file and timer1 steps
            // through it; index 0 is restored at the end.
            Ui.Run(() =>
            {
                ((ComboBox)Ui.Get(panel, "comboBox1")).SelectedIndex = 1;
                Ui.Set(panel, "ccdStr", File.ReadAllLines(file));
                ((Timer)Ui.Get(panel, "timer1")).Enabled = true;
            });
            // The played line lands in ccdData row 1, the sensor number written in byte 0.
            Ui.WaitFor(() => SerialPortStruct.ccdData[1, 0] == 8 && SerialPortStruct.ccdData[1, 127] == 135, "the recorded line to play");

            // a line of a sensor that is not configured ends play
            string[] other = File.ReadAllLines(file);
            // Keeps the first data line from its first comma on and puts ccdNumbers in place of
            // its sensor field.
            other[1] = ccdNameSpace.ccdClass.ccdNumbers + other[1].Substring(other[1].IndexOf(','));
            // With the timer stopped, this single manual tick plays only the edited line, at
            // displayPonter 1.
            Exception error = Ui.Thrown(() =>
            {
                ((Timer)Ui.Get(panel, "timer1")).Enabled = false;
                Ui.Set(panel, "ccdStr", other);
                Ui.Set(panel, "displayPonter", 1);
                Ui.Call(panel, "timer1_Tick", null, EventArgs.Empty);
            });
            // A null result means the tick handled the bad sensor without throwing to the caller.
            Assert.Null(error);
            Assert.Contains("播放意外结束", Ui.Console());
            Ui.Run(() => ((ComboBox)Ui.Get(panel, "comboBox1")).SelectedIndex = 0);
        }

        [Fact]
        public void ACcdPanelResizedBeforeItsFirstLoadWaitsForIt()
        {
            Exception error = Ui.Thrown(() =>
            {
                // The array is saved and put back in finally, even if the constructor throws, so
                // later tests still find the loaded sensors.
                ccdSensorNameSpace.ccdSensor[] loaded = ccdNameSpace.ccdClass.ccds;
                ccdNameSpace.ccdClass.ccds = null;
                try { new ccdNameSpace.ccd().Size = new Size(300, 400); }
                finally { ccdNameSpace.ccdClass.ccds = loaded; }
            });
            // Resizing must not throw while ccds is null.
            Assert.Null(error);
        }

        /// <summary>
        /// Writes a 24-bit BMP whose gray depends only on the column.
        /// </summary>
        static void SaveGray(string file, int width, int height, Func<int, byte> grayOfColumn)
        {
            using (Bitmap image = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, image.PixelFormat);
                byte[] bytes = new byte[data.Stride * height];
                // Byte i of a row belongs to column i % Stride / 3, and all three colour bytes get
                // the same value; any row padding is filled too but is not a pixel.
                for (int i = 0; i < bytes.Length; i++) bytes[i] = grayOfColumn(i % data.Stride / 3);
                Marshal.Copy(bytes, 0, data.Scan0, bytes.Length);
                image.UnlockBits(data);
                image.Save(file, ImageFormat.Bmp);
            }
        }

        [Fact]
        public void AReplayedBmpFolderIsListedByNumberAndEachImageBinarised()
        {
            string folder = Path.Combine(Ui.Dir, "ReplayImgs");
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            // The names sort differently as text and by number: "img10" comes before "img2" as
            // text but after it by number, and the list must be in number order.
            SaveGray(Path.Combine(folder, "cover.bmp"), 8, 8, x => 90);
            SaveGray(Path.Combine(folder, "img2.bmp"), 8, 8, x => 90);
            // x * 256 / 640 runs from 0 at column 0 to 255 at column 639, an even gradient.
            SaveGray(Path.Combine(folder, "img10.bmp"), 640, 480, x => (byte)(x * 256 / 640));
            SerialTests.CameraMode(2);
            object camera = Ui.Get(Ui.Main, "groupPanel");
            ListView list = (ListView)Ui.Get(camera, "listView1");
            // The next open-file dialog is answered with img2.bmp; the button then lists every bmp
            // in that folder.
            Boxes.FileName = Path.Combine(folder, "img2.bmp");
            Exception error = Ui.Thrown(() =>
            {
                Ui.Call(camera, "button_img_Click", null, EventArgs.Empty);
                // Selecting item 2, img10.bmp, loads and binarises it.
                list.Items[2].Selected = true;
            });
            Assert.Null(error);
            Assert.Equal(new[] { "cover.bmp", "img2.bmp", "img10.bmp" }, Ui.Run(() => list.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray()));
            // Otsu's threshold of an even gradient lies in its middle
            Assert.Equal("127", Ui.Run(() => ((TextBox)Ui.Get(camera, "textBox_Thr")).Text));
            Assert.Equal(new Size(640, 480), cameraInfo.binaryImg.Size);
            // The first pixel of the gradient is 0 and the last is 255, so thresholding at 127
            // maps them to 0 and 255.
            Assert.Equal(new[] { 0, 255 }, Ui.Run(() => new[] { (int)cameraInfo.binaryImg.GetPixel(0, 0).R, (int)cameraInfo.binaryImg.GetPixel(639, 479).R }));
        }

        [Fact]
        public void EachDecodedFrameAddsALineToItsFile()
        {
            // The ccd panel must be open before CCD frames are decoded.
            Panels.Ccd();
            // Registration is turned on because the unregistered test expects camera, CCD and MAG
            // frames to go undecoded.
            softConfig.IsRegistered = true;
            string[] boxes = { "checkBox_scope", "checkBox_excel", "checkBox_cam", "checkBox_ccd", "checkBox_mag" };
            try
            {
                using (Board board = new Board())
                {
                    // All five boxes are on at once; each kind appends to its own file.
                    foreach (string box in boxes) Record(box, true);
                    shareOCX.serialCtrl1.reCalcUartPara(17);
                    board.Send("scope " + string.Join(" ", Enumerable.Range(1, 17)));
                    // The same scope frame must give identical last lines in the scope file and
                    // the spreadsheet file.
                    Ui.WaitFor(() => Lines("scopeFile").LastOrDefault() == "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17," && Lines("excelFile").LastOrDefault() == Lines("scopeFile").LastOrDefault(), "the scope and spreadsheet lines");

                    // groupID decides which decoder takes a frame, so it is switched before each
                    // kind is sent.
                    softConfig.groupID = softConfig.ID_Camera;
                    Ui.Run(() => ((TabControl)Ui.Get(Ui.Main, "tabControl_main")).SelectedIndex = 2);
                    Ui.WaitFor(() => CameraNameSpace.cameraInfo.uartRoadBuffer != null, "the camera panel to load");
                    Ui.Run(() => ((ComboBox)Ui.Get(Ui.Get(Ui.Main, "groupPanel"), "comboBox_bigMode")).SelectedIndex = 1);
                    // A road frame carries roadTotalDataNumber - 4 values, each written as "9," in
                    // the camera file.
                    board.Send("road " + string.Join(" ", Enumerable.Repeat(9, CameraNameSpace.cameraInfo.roadTotalDataNumber - 4)));
                    Ui.WaitFor(() => Lines("cameraFile").LastOrDefault() == string.Concat(Enumerable.Repeat("9,", CameraNameSpace.cameraInfo.roadTotalDataNumber - 4)), "the road line");

                    softConfig.groupID = softConfig.ID_CCD;
                    board.Send("ccd 0 " + string.Join(" ", Enumerable.Repeat(5, 128)));
                    // A recorded CCD line begins with the sensor number 0 and then the pixels, 5
                    // each.
                    Ui.WaitFor(() => Lines("ccdFile").LastOrDefault()?.StartsWith("0,5,5,") == true, "the CCD line");

                    softConfig.groupID = softConfig.ID_Mag;
                    board.Send("mag 1 2 3 4");
                    // A recorded MAG line begins with 0 and then the four values.
                    Ui.WaitFor(() => Lines("magFile").LastOrDefault() == "0,1,2,3,4,", "the MAG line");
                }
            }
            finally
            {
                // Turns every box off, even after a failure, so later tests record nothing by
                // accident.
                foreach (string box in boxes) Record(box, false);
                softConfig.IsRegistered = false;
            }
        }
    }
}

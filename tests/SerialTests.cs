/*
 * Drives decoding end to end. Each test opens a Board, passes it frame descriptions through Send,
 * and polls the static buffers that the serial control fills. Frame length follows the channel
 * count given to reCalcUartPara. The decoder that takes a frame follows softConfig.groupID, and
 * camera, CCD and MAG frames also need IsRegistered. Shared checkboxes, registration and saved
 * files are put back in finally blocks. Other test classes reuse CameraMode.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CameraNameSpace;
using ConfigNameSpace;
using serialCtrlNamsSpace;
using Xunit;

namespace PrileRex.Tests
{
    public class SerialTests
    {
        public SerialTests()
        {
            Ui.Run(() => { });
        }

        static string Values(int first, int count)
        {
            // Example: Values(3, 15) gives "3 4 5 ... 17".
            return string.Join(" ", Enumerable.Range(first, count));
        }

        [Fact]
        public void ScopeFramesFillTheChannelsAndAWrongChecksumIsIgnored()
        {
            using (Board board = new Board())
            {
                // Seventeen channels, so the scope frame below must carry exactly 17 values.
                shareOCX.serialCtrl1.reCalcUartPara(17);
                // The frame holds 100, -200 and then 3 through 17: 17 values in all, so channel 16
                // gets 17.
                board.Send("scope 100 -200 " + Values(3, 15));
                Ui.WaitFor(() => SerialPortStruct.ChanelBuffer[0] == 100, "channel 0");
                Assert.Equal(-200, SerialPortStruct.ChanelBuffer[1]);
                Assert.Equal(17, SerialPortStruct.ChanelBuffer[16]);
                // Row valueCount - 1 of valueBuffer holds the newest sample.
                Assert.Equal(100, SerialPortStruct.valueBuffer[SerialPortStruct.valueCount - 1, 0]);
                Assert.Equal(-200, SerialPortStruct.valueBuffer[SerialPortStruct.valueCount - 1, 1]);
                // This checks ranges rather than equality because earlier frames may already have
                // stretched the maximum and minimum.
                Assert.True(SerialPortStruct.valueMax[0] >= 100 && SerialPortStruct.valueMin[1] <= -200);

                // the same frame with its checksum one off
                byte[] frame = new byte[38];
                frame[0] = 0xfb; frame[1] = 0x6d; frame[2] = 0x25; frame[4] = 55;
                // The cast keeps the low byte of the sum plus one, so the checksum is off by one:
                // the first 37 bytes sum to 452, plus one is 453, and 453 mod 256 is 197.
                frame[37] = (byte)(frame.Take(37).Sum(b => b) + 1);
                // BitConverter gives dash-separated hex pairs; the dashes are removed so raw gets
                // one plain hex string.
                board.Send("raw " + BitConverter.ToString(frame).Replace("-", ""));
                Thread.Sleep(500);
                // Channel 0 still holding 100 shows the bad frame was dropped.
                Assert.Equal(100, SerialPortStruct.ChanelBuffer[0]);

                // Frame i carries i through i + 16, so the last frame, i = 11, sets channel 0 to
                // 11.
                for (int i = 0; i < 12; i++)
                {
                    board.Send("scope " + Values(i, 17));
                }
                Ui.WaitFor(() => SerialPortStruct.ChanelBuffer[0] == 11, "the last frame");
                // The frame rate is measured over time, so it is given up to seven seconds.
                Ui.WaitFor(() => SerialPortStruct.frenquency > 0, "the frame rate", 7000);
            }
        }

        [Fact]
        public void TheRawViewShowsBytesAsCharactersDecimalsOrHex()
        {
            using (Board board = new Board())
            {
                RichTextBox view = shareOCX.debugHelper1.richTextBox1;
                // checkBox1 turns on the raw view; it is cleared so its text can be compared
                // exactly.
                Ui.Run(() => { ((CheckBox)Ui.Get(shareOCX.serialCtrl1, "checkBox1")).Checked = true; view.Clear(); });
                try
                {
                    board.Send("raw 414243");
                    // Hex 41, 42 and 43 are the ASCII codes for A, B and C.
                    Ui.WaitFor(() => Ui.Run(() => view.Text) == "ABC", "characters");
                    Ui.Run(() => { shareOCX.debugHelper1.radioButtonTen.Checked = true; view.Clear(); });
                    board.Send("raw 0aff");
                    // In decimal mode each byte is three digits and a space: 0x0a is "010" and
                    // 0xff is "255".
                    Ui.WaitFor(() => Ui.Run(() => view.Text) == "010 255 ", "decimals");
                    Ui.Run(() => { shareOCX.debugHelper1.radioButtonHex.Checked = true; view.Clear(); });
                    board.Send("raw 0aff");
                    // In hex mode each byte is two upper-case digits and a space.
                    Ui.WaitFor(() => Ui.Run(() => view.Text) == "0A FF ", "hex");
                }
                finally
                {
                    // Restores character mode and turns the raw view off for later tests.
                    Ui.Run(() => { ((CheckBox)Ui.Get(shareOCX.serialCtrl1, "checkBox1")).Checked = false; shareOCX.debugHelper1.radioButtonChar.Checked = true; });
                }
            }
        }

        [Fact]
        public void CommandsReachTheBoardAndAClosedPortSaysSo()
        {
            using (Board board = new Board())
            {
                Ui.Run(() => shareOCX.serialCtrl1.SendCommandToMcu(3, 200));
                // The board reports each command frame it receives, with the type and data it
                // decoded.
                Ui.WaitFor(() => board.Printed("command type=3 data=200 ok"), "the command frame");
            }
            // With the board disposed, the same call raises a message box; Answering clicks OK and
            // returns its text.
            string box = Ui.Answering("Open serialPort First", "OK", () => shareOCX.serialCtrl1.SendCommandToMcu(1, 1));
            Assert.Contains("Error", box);
        }

        internal static void CameraMode(int index)
        {
            // Tab 2 holds the camera panel; a non-null uartRoadBuffer is taken as the sign that
            // the panel has loaded.
            Ui.Run(() => ((TabControl)Ui.Get(Ui.Main, "tabControl_main")).SelectedIndex = 2);
            Ui.WaitFor(() => cameraInfo.uartRoadBuffer != null, "the camera panel to load");
            Ui.Run(() => ((ComboBox)Ui.Get(Ui.Get(Ui.Main, "groupPanel"), "comboBox_bigMode")).SelectedIndex = index);
        }

        [Fact]
        public void CameraRoadAndImageFramesFillTheirBuffers()
        {
            string images = Path.Combine(Application.StartupPath, "ImgFiles");
            CheckBox saveImages = (CheckBox)Ui.Get(Ui.Get(Ui.Main, "groupPanel"), "checkBox_saveImg");
            softConfig.IsRegistered = true;
            softConfig.groupID = softConfig.ID_Camera;
            try
            {
                using (Board board = new Board())
                {
                    CameraMode(1);
                    int lines = cameraInfo.roadTotalDataNumber - 4;
                    // Values i % 200 count up from 0 again after 199; if lines were 300, the last
                    // index, 299, would expect 99.
                    board.Send("road " + string.Join(" ", Enumerable.Range(0, lines).Select(i => i % 200)));
                    Ui.WaitFor(() => cameraInfo.uartRoadBuffer[lines - 1] == (lines - 1) % 200 && cameraInfo.uartRoadBuffer[1] == 1, "the road lines");

                    CameraMode(0);
                    Ui.Run(() => saveImages.Checked = true);
                    // The assertions expect pixel (x, y), stored at y * width + x, to hold (x +
                    // 2y) % 250; for x 5 and y 7 that is 19.
                    int width = cameraInfo.uartImgWidth, height = cameraInfo.uartImgHeight;
                    board.Send("image " + width + " " + height);
                    // label_uartState reads OK once the whole image has arrived.
                    Ui.WaitFor(() => Ui.Run(() => ((Label)Ui.Get(Ui.Get(Ui.Main, "groupPanel"), "label_uartState")).Text) == "OK", "the whole image");
                    Assert.Equal((byte)((5 + 2 * 7) % 250), cameraInfo.uartImgBuffer[7 * width + 5]);
                    Assert.Equal((byte)((width - 1 + 2 * (height - 1)) % 250), cameraInfo.uartImgBuffer[width * height - 1]);
                    // With saving on, exactly one img0.bmp is expected somewhere under ImgFiles.
                    string saved = Directory.GetFiles(images, "img0.bmp", SearchOption.AllDirectories).Single();
                    using (Bitmap image = new Bitmap(saved))
                    {
                        Assert.Equal(width, image.Width);
                    }
                }
            }
            finally
            {
                Ui.Run(() => saveImages.Checked = false);
                if (Directory.Exists(images)) Directory.Delete(images, true);
                softConfig.IsRegistered = false;
            }
        }

        [Fact]
        public void CcdFramesFillTheSensorsLineAndImage()
        {
            ccdNameSpace.ccd panel = Panels.Ccd();
            softConfig.IsRegistered = true;
            softConfig.groupID = softConfig.ID_CCD;
            try
            {
                using (Board board = new Board())
                {
                    // totalLines is read before the frame so the row it lands in can be worked
                    // out.
                    int lines = ccdNameSpace.ccdClass.ccds[1].totalLines;
                    // The 128 pixels are 100 through 227.
                    board.Send("ccd 1 " + Values(100, 128));
                    Ui.WaitFor(() => SerialPortStruct.ccdData[1, 127] == 227 && SerialPortStruct.ccdData[1, 0] == 100, "the CCD line");
                    // Rows wrap at imgRealHeight: with 250 lines already drawn and a height of
                    // 100, the new line goes to row 50.
                    int row = lines % ccdNameSpace.ccdClass.ccds[1].imgRealHeight;
                    Assert.Equal(lines + 1, ccdNameSpace.ccdClass.ccds[1].totalLines);
                    // Pixel 50 of that row is 100 + 50 = 150.
                    Assert.Equal(150, ccdNameSpace.ccdClass.imgBuffer[1, row * 128 + 50]);

                    // each redraw of the sensor releases the images of the last one
                    ccdSensorNameSpace.ccdSensor sensor = ccdNameSpace.ccdClass.ccds[1];
                    Image first = Ui.Run(() => { Ui.Call(sensor, "timer1_Tick", null, EventArgs.Empty); return ((PictureBox)Ui.Get(sensor, "pictureBox_gray")).Image; });
                    Ui.Run(() => Ui.Call(sensor, "timer1_Tick", null, EventArgs.Empty));
                    // Reading Width from a disposed System.Drawing image throws ArgumentException,
                    // which shows the second tick disposed the first image.
                    Assert.Throws<ArgumentException>(() => first.Width);
                }
            }
            finally
            {
                softConfig.IsRegistered = false;
            }
        }

        [Fact]
        public void BothMagFramesFillTheirArrays()
        {
            softConfig.IsRegistered = true;
            softConfig.groupID = softConfig.ID_Mag;
            try
            {
                using (Board board = new Board())
                {
                    board.Send("mag 11 12 13 -14");
                    Ui.WaitFor(() => SerialPortStruct.MagData[3] == -14 && SerialPortStruct.MagData[0] == 11, "the first MAG frame");
                    // A mag frame has four values and fills MagData; mag2 has five and fills
                    // MagData1.
                    board.Send("mag2 21 22 23 24 25");
                    Ui.WaitFor(() => SerialPortStruct.MagData1[4] == 25 && SerialPortStruct.MagData1[0] == 21, "the second MAG frame");
                }
            }
            finally
            {
                softConfig.IsRegistered = false;
            }
        }

        [Fact]
        public void WithoutRegistrationNoCameraCcdOrMagFrameIsDecoded()
        {
            Panels.Ccd();
            // Every frame below is sent with registration off and must leave its buffer unchanged.
            softConfig.IsRegistered = false;
            using (Board board = new Board())
            {
                softConfig.groupID = softConfig.ID_Camera;
                CameraMode(1);
                board.Send("road " + string.Join(" ", Enumerable.Repeat(33, cameraInfo.roadTotalDataNumber - 4)));
                // There is no change to wait for, so fixed pauses give each frame time to be
                // refused.
                Thread.Sleep(500);
                softConfig.groupID = softConfig.ID_CCD;
                board.Send("ccd 0 " + string.Join(" ", Enumerable.Repeat(44, 128)));
                Thread.Sleep(500);
                softConfig.groupID = softConfig.ID_Mag;
                board.Send("mag 55 55 55 55");
                Thread.Sleep(500);
                // The values 33, 44 and 55 differ from what the other tests send, so none of them
                // can be left over from an earlier test.
                Assert.NotEqual(33, cameraInfo.uartRoadBuffer[0]);
                Assert.NotEqual(44, SerialPortStruct.ccdData[0, 0]);
                Assert.NotEqual(55, SerialPortStruct.MagData[0]);
            }
        }
    }
}

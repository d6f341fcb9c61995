/*
 * Exercises parts of the running main window outside serial decoding: the message console, the two
 * password functions, the channel grid and the video capture window. Each test works through Ui,
 * so every control is touched on the one UI thread that owns it. All test classes share one window
 * and one settings file. Tests that change shared values therefore put them back in a finally
 * block.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using serialCtrlNamsSpace;
using userComputerNameSpace;
using Xunit;

namespace PrileRex.Tests
{
    public class MiscTests
    {
        public MiscTests()
        {
            // Touching Ui runs its static constructor, which starts the main window; the empty
            // round trip also waits until the UI thread answers.
            Ui.Run(() => { });
        }

        [Fact]
        public void TheConsoleTakesALineInColourFromAWorkerThread()
        {
            // The line is shown from a worker thread, not the UI thread, and must still reach the
            // console.
            Thread worker = new Thread(() => shareOCX.commandShow1.show("Test", "来自线程", Color.Red));
            worker.Start();
            worker.Join();
            // Join only means show returned; the console text may change later, so the test polls
            // for it.
            Ui.WaitFor(() => Ui.Console().Contains("Test:来自线程"), "the line");
            Color colour = Ui.Run(() =>
            {
                RichTextBox box = (RichTextBox)Ui.Get(shareOCX.commandShow1, "richTextBox1");
                // Selecting the last occurrence of the four message characters skips lines left by
                // earlier runs, so SelectionColor reports this line's colour.
                box.Select(box.Text.LastIndexOf("来自线程"), 4);
                return box.SelectionColor;
            });
            // Colours are compared as ARGB values because a colour read back from the box need not
            // equal the named Color.Red.
            Assert.Equal(Color.Red.ToArgb(), colour.ToArgb());
        }

        [Fact]
        public void PasswordsUpperCaseTheirInput()
        {
            // Fixed expected strings pin both functions' output for one mixed-case input.
            Assert.Equal("0358272", userComputerInfo.password("aB9z"));
            Assert.Equal("04262441562500", userComputerInfo.password1("aB9z"));
        }

        [Fact]
        public void TheGridSavesChannelNamesAndShowsAtMostElevenChannels()
        {
            object grid = Ui.Get(Ui.Main, "datasViewUsingGridView1");
            DataGridView cells = (DataGridView)Ui.Get(grid, "dataGridView1");
            Action<int> tick = channel =>
            {
                // Channel n sits in row n / 3 at column n % 3 * 3 + 2, three channels of three
                // columns to a row; channel 4 is row 1, column 5, and channel 11 is row 3, column
                // 8.
                cells[channel % 3 * 3 + 2, channel / 3].Value = true;
                // Setting Value raises no click, so the click handler is called with the same
                // cell.
                Ui.Call(grid, "dataGridView1_CellContentClick", cells, new DataGridViewCellEventArgs(channel % 3 * 3 + 2, channel / 3));
            };
            try
            {
                Ui.Run(() =>
                {
                    // Column 3 of row 1 begins channel 4's block; after saving, __Ch4 in section 8
                    // reads "4Temp", the channel number followed by the text.
                    cells[3, 1].Value = "Temp";
                    Ui.Call(grid, "button2_Click", null, EventArgs.Empty);
                    Ui.Call(grid, "button1_Click", null, EventArgs.Empty);
                    // Twelve channels are ticked, but only eleven may show, so channel 11 is
                    // refused: __ChC10 is True, __ChC11 False, and the console shows a refusal
                    // line.
                    for (int channel = 0; channel < 12; channel++) tick(channel);
                });
                Assert.Equal("4Temp", shareOCX.fileManange1.getObject(8, "__Ch4=", ";"));
                Assert.Equal(11, SerialPortStruct.ChanelShow.Count(show => show));
                Assert.Equal("True", shareOCX.fileManange1.getObject(8, "__ChC10=", ";"));
                Assert.Equal("False", shareOCX.fileManange1.getObject(8, "__ChC11=", ";"));
                Assert.Contains("无法再显示", Ui.Console());
            }
            finally
            {
                Ui.Run(() =>
                {
                    // Clears the name and re-ticks channels 0 and 1, the ones Ui's start-up
                    // settings mark as shown.
                    cells[3, 1].Value = "";
                    Ui.Call(grid, "button2_Click", null, EventArgs.Empty);
                    Ui.Call(grid, "button1_Click", null, EventArgs.Empty);
                    tick(0);
                    tick(1);
                });
            }
        }

        [Fact]
        public void TheVideoWindowRecordsAnAviIntoTodaysFolder()
        {
            string folder = Path.Combine(Application.StartupPath, "AVI");
            // Removing the folder first lets Single below find only this run's file.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Ui.Answering("视频采集功能", "OK", () => Ui.Call(Ui.Get(Ui.Main, "groupPanel"), "button1_Click", null, EventArgs.Empty));
            // Last takes the most recently opened video window.
            Form video = Ui.Run(() => Application.OpenForms.OfType<VedioCtrlNameSpace.VedioCtrl>().Last());
            try
            {
                Ui.Run(() =>
                {
                    Ui.Call(video, "startVedioToolStripMenuItem_Click", null, EventArgs.Empty);
                    Ui.Call(video, "saveAsVedioToolStripMenuItem_Click", null, EventArgs.Empty);
                });
                // Gives the capture half a second of frames before saving stops.
                Thread.Sleep(500);
                Ui.Run(() => Ui.Call(video, "stopSaveVedioToolStripMenuItem_Click", null, EventArgs.Empty));
                // The recording goes into a subfolder named after today's date in yyyy-MM-dd form;
                // Single fails on zero files or several.
                string avi = Directory.GetFiles(Path.Combine(folder, DateTime.Now.ToString("yyyy-MM-dd")), "*.avi").Single();
                // An AVI file is a RIFF container: bytes 0-3 read "RIFF", bytes 4-7 hold a size,
                // and bytes 8-11 hold the form type "AVI ".
                byte[] head = File.ReadAllBytes(avi).Take(12).ToArray();
                Assert.Equal("RIFF", Encoding.ASCII.GetString(head, 0, 4));
                Assert.Equal("AVI ", Encoding.ASCII.GetString(head, 8, 4));
            }
            finally
            {
                Ui.Run(() => video.Close());
                Directory.Delete(folder, true);
            }
        }
    }
}

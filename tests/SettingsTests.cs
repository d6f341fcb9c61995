/*
 * Covers the settings file and start-up configuration. fileManage keeps key=value; pairs in
 * numbered sections of one shared file, so a new instance acts as a restart. Tests cover how the
 * Config form saves values, how readConfig maps saved values to static settings, and how a second
 * running copy is detected. ReadConfig writes section, key and value triples, runs readConfig on
 * the UI thread, and puts back the channel count the live grid was built for.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ConfigNameSpace;
using fileManageNameSpace;
using Xunit;

namespace PrileRex.Tests
{
    public class SettingsTests
    {
        public SettingsTests()
        {
            Ui.Run(() => { });
        }

        [Fact]
        public void SettingsSurviveARestartAndAbsentOnesReadAsError()
        {
            Ui.Run(() => { });
            // One instance writes width and another overwrites it with 8, so a restarted instance
            // must read the last write.
            new fileManage().refreshObject(99, "width=", ";", "值1");
            fileManage settings = new fileManage();
            // width1= is written before width=, so the reads show that one key is not confused
            // with the other.
            settings.refreshObject(99, "width1=", ";", "7");
            settings.refreshObject(99, "width=", ";", "8");
            fileManage restarted = new fileManage();
            Assert.Equal("8", restarted.getObject(99, "width=", ";"));
            Assert.Equal("7", restarted.getObject(99, "width1=", ";"));
            // A key that is missing, or a section that is missing, reads as "__Error".
            Assert.Equal("__Error", restarted.getObject(99, "height=", ";"));
            Assert.Equal("__Error", restarted.getObject(98, "width=", ";"));
            Assert.Equal("5", restarted.findTextBetween("a=", ";", "x a=5; b=6;"));
            // Without the end marker after the start marker, findTextBetween gives "__Error".
            Assert.Equal("__Error", restarted.findTextBetween("a=", ";", "x a=5"));
        }

        [Fact]
        public void ConfigSavesValuesInRangeAndStopsAtOneOutOfRange()
        {
            // Any box with these words that the Config form raises is answered with OK.
            Boxes.Answer("四蓝牙模式", "OK", false);
            Config config = Ui.Run(() => { Config form = new Config(); form.Show(); return form; });
            try
            {
                Ui.Run(() => ((TextBox)Ui.Get(config, "textBoxUartCh")).Text = "20");
                Ui.Run(() => Ui.Call(config, "button1_Click", null, EventArgs.Empty));
                // A valid count of 20 is saved to UartChs in section 9.
                Assert.Equal("20", shareOCX.fileManange1.getObject(9, "UartChs=", ";"));

                Ui.Run(() =>
                {
                    ((TextBox)Ui.Get(config, "textBoxUartCh")).Text = "100";
                    ((TextBox)Ui.Get(config, "textBoxWidthPro")).Text = "77";
                });
                // A count of 100 raises a box and saves nothing: UartChs stays 20, and WidthPro in
                // section 0 is not set to 77 either.
                string box = Ui.Answering("太多", "OK", () => Ui.Call(config, "button1_Click", null, EventArgs.Empty));
                Assert.Contains("串口通道数太多", box);
                Assert.Equal("20", shareOCX.fileManange1.getObject(9, "UartChs=", ";"));
                Assert.NotEqual("77", shareOCX.fileManange1.getObject(0, "WidthPro=", ";"));
            }
            finally
            {
                // Restores the 17 channels the other tests expect.
                shareOCX.fileManange1.refreshObject(9, "UartChs=", ";", "17");
                Ui.Run(() => config.Close());
            }
        }

        /// <summary>
        /// Runs the start's readConfig and returns the frame length it set; the running channel grid
        /// was made for the old channel count, which is put back before the grid's timer ticks again.
        /// </summary>
        static int ReadConfig(params string[] settings)
        {
            // Settings come in threes: section, key and value, for example "9", "UartChs=", "20".
            for (int i = 0; i < settings.Length; i += 3)
            {
                shareOCX.fileManange1.refreshObject(Convert.ToInt32(settings[i]), settings[i + 1], ";", settings[i + 2]);
            }
            return Ui.Run(() =>
            {
                // The count is read before readConfig so it can be put back afterwards.
                int channels = softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum;
                Ui.Call(typeof(logginNameSpace.loggin), "readConfig");
                int frameLength = softConfig.mainForm.tabControl_sub.serialCtrl.totalOneSeriesData;
                // reCalcUartPara puts back the old channel count before the grid's timer ticks
                // again.
                shareOCX.serialCtrl1.reCalcUartPara(channels);
                return frameLength;
            });
        }

        [Fact]
        public void StartMapsTheSavedGroupToItsDecoder()
        {
            string[] groups = { "摄像头组", "电赛", "光电组", "电磁组" };
            byte[] ids = { softConfig.ID_Camera, softConfig.ID_Competiton, softConfig.ID_CCD, softConfig.ID_Mag };
            for (int i = 0; i < groups.Length; i++)
            {
                ReadConfig("0", "Groups=", groups[i]);
                Assert.Equal(ids[i], softConfig.groupID);
                Assert.Equal(groups[i], softConfig.groupsType);
            }
            // An unknown group name falls back to ID_Mag; the last call puts the camera group
            // back.
            ReadConfig("0", "Groups=", "未知");
            Assert.Equal(softConfig.ID_Mag, softConfig.groupID);
            ReadConfig("0", "Groups=", "摄像头组");
        }

        [Fact]
        public void StartHandsUartChsToTheSerialControl()
        {
            // With 20 channels, the frame length is 3 + 2 per channel + 1 = 44.
            Assert.Equal(3 + 20 * 2 + 1, ReadConfig("9", "UartChs=", "20"));
            // Restores the 17 channels the other tests expect.
            shareOCX.fileManange1.refreshObject(9, "UartChs=", ";", "17");
        }

        [Fact]
        public void ThreeBlueToothModeIsOnOnlyForTrue()
        {
            // Only "true" switches the mode on; "FALSE" leaves it off.
            ReadConfig("11", "IsMagThreeBlueToothMode=", "true");
            Assert.True(softConfig.IsMag_ThreeBlueToothMode);
            ReadConfig("11", "IsMagThreeBlueToothMode=", "FALSE");
            Assert.False(softConfig.IsMag_ThreeBlueToothMode);
        }

        [Fact]
        public void APrileRexStartedBesideARunningOneIsTheSlave()
        {
            // With no other copy running, readConfig reports this process as the main one.
            ReadConfig();
            Assert.True(softConfig.IsMeMain);
            Process first = Process.Start(new ProcessStartInfo("mono", Path.Combine(Ui.Dir, "PrileRex.exe")) { UseShellExecute = false, WorkingDirectory = Ui.Dir });
            try
            {
                // readConfig runs on each poll until it sees the other copy.
                Ui.WaitFor(() => { ReadConfig(); return !softConfig.IsMeMain; }, "the running PrileRex to be seen");
            }
            finally
            {
                first.Kill();
                first.WaitForExit();
                // Resets IsMeMain after the other copy is stopped, so later tests see this process
                // as the main one again.
                softConfig.IsMeMain = true;
            }
        }
    }
}

/*
 * Exercises the update and web features of the running application end to end against stub files
 * under Ui.Root. Tests read state left by the update check at startup, parse the stub XML through
 * a fresh softUpdate, and drive downloads through the main form's softUpdate control by setting
 * its URL box and invoking the click handler. They call private members through Ui.Get, Ui.Set and
 * Ui.Call, and shared counters on softConfig.mainForm carry over between tests, so assertions on
 * them are relative where earlier work may already have added entries.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ConfigNameSpace;
using softUpdateNameSpace;
using webManageNameSpace;
using Xunit;

namespace PrileRex.Tests
{
    public class WebTests
    {
        public WebTests()
        {
            // An empty Ui.Run call is made before every test, ahead of any control or shared-state
            // access.
            Ui.Run(() => { });
        }

        /// <summary>
        /// Stub update XML, used both as parser input and as the source text for the unmarked
        /// copies.
        /// </summary>
        static readonly string Xml = Path.Combine(Ui.Root, "stubs", "web", "updates.example", "PrileRex.xml");

        [Fact]
        public void TheUpdateCheckAtStartReadsTheXmlAndOffersTheNewerVersion()
        {
            // No file is read here; the offer text and load flag come from the check that ran when
            // the application started.
            Assert.Contains("检测到新版本 PrileRex 2.2", Ui.UpdateOffer);
            Assert.True(softConfig.mainForm.IsXmlLoadOk);
        }

        [Fact]
        public void DealXmlFileFillsTheExampleTreeProductsPopupsAndNewVersion()
        {
            // Counts are captured first because the lists are shared; if productsNum was 3,
            // parsing must leave 5 and the second new title sits at index 4.
            int products = softConfig.mainForm.productsNum, popups = softConfig.mainForm.popupNum;
            softUpdate update = Ui.Run(() => new softUpdate());
            Ui.Run(() => update.dealXMLFile(Xml));
            TreeView tree = (TreeView)Ui.Get(update, "treeView1");
            Assert.Equal(new[] { "VisualScope例程", "camera例程", "ccd例程", "mag例程", "PrileRex上位机" }, Ui.Run(() => new[] { tree.Nodes[0].Text, tree.Nodes[1].Text, tree.Nodes[2].Text, tree.Nodes[3].Text, tree.Nodes[4].Text }));
            // Each example leaf keeps its download URL in Tag.
            Assert.Equal("http://updates.example/examples/camera_demo.txt", Ui.Run(() => tree.Nodes[1].Nodes[0].Tag));
            Assert.Equal(products + 2, softConfig.mainForm.productsNum);
            Assert.Equal("电机驱动", softConfig.mainForm.productsTileString[products + 1]);
            Assert.Equal(popups + 1, softConfig.mainForm.popupNum);
            Assert.Equal("PrileRex 2.2 已发布", softConfig.mainForm.popupBodyString[popups]);
            Assert.Equal("2.2", softConfig.NewVersion);
            Assert.Equal("http://updates.example/PrileRex2.2.exe", softConfig.NewVersionUrl);
        }

        [Fact]
        public void TheSecurityCheckRefusesAnXmlWithoutTheMark()
        {
            softUpdate update = Ui.Run(() => new softUpdate());
            string unmarked = Path.Combine(Ui.Dir, "unmarked.xml");
            // Only the mark text is replaced, so the mark is the one difference between the two
            // files checked below.
            File.WriteAllText(unmarked, File.ReadAllText(Xml).Replace("PrileRexSecurityCheckOK", "other"));
            Assert.False((bool)Ui.Call(update, "securityCheck", unmarked));
            Assert.True((bool)Ui.Call(update, "securityCheck", Xml));
        }

        /// <summary>
        /// Polls label_speed for up to 20000 ms until its text starts with "下载", and returns the
        /// last text read, which tells success from failure.
        /// </summary>
        static string Download(string url)
        {
            object update = Ui.Get(Ui.Main, "softUpdate1");
            Label speed = (Label)Ui.Get(update, "label_speed");
            Ui.Run(() =>
            {
                ((TextBox)Ui.Get(update, "textBox_url")).Text = url;
                Ui.Call(update, "button_startDownload_Click", null, EventArgs.Empty);
            });
            string result = null;
            // The assignment inside the lambda keeps the polled text so it can be returned after
            // the wait.
            Ui.WaitFor(() => (result = Ui.Run(() => speed.Text)).StartsWith("下载"), "the download to end", 20000);
            return result;
        }

        [Fact]
        public void ADownloadWritesTheFileAndAMissingOneFails()
        {
            Assert.Equal("下载成功", Download("http://updates.example/examples/camera_demo.txt"));
            // The saved copy must match the stub byte for byte as text, not just exist.
            Assert.Equal(File.ReadAllText(Path.Combine(Ui.Root, "stubs", "web", "updates.example", "examples", "camera_demo.txt")),
                File.ReadAllText(Path.Combine(Application.StartupPath, "PrileRex下载", "camera_demo.txt")));
            Assert.Contains("下载成功", Ui.Console());
            Assert.Equal("下载失败", Download("http://updates.example/examples/missing.txt"));
        }

        [Fact]
        public void ANameWithBackslashesIsSavedInsideTheDownloadFolder()
        {
            // Any copy left outside the download folder is deleted first, so the last assertion
            // reflects only this download.
            string outside = Path.Combine(Application.StartupPath, "PrileRex2.2.exe");
            File.Delete(outside);
            // The backslashes and dot segments are part of the URL's last segment; the file must
            // still be written inside the download folder.
            Assert.Equal("下载成功", Download("http://updates.example/examples/x\\..\\..\\PrileRex2.2.exe"));
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "PrileRex下载", "PrileRex2.2.exe")));
            Assert.False(File.Exists(outside));
        }

        [Fact]
        public void AnUnmarkedXmlWithNoOldOneIsNotLoaded()
        {
            string old = Path.Combine(Application.StartupPath, "PrileRex.xml"), downloaded = Path.Combine(Application.StartupPath, "PrileRex下载", "PrileRex.xml");
            // The block's outcome is checked through the returned exception, which must be null.
            Exception error = Ui.Thrown(() =>
            {
                softUpdate update = new softUpdate();
                ((Timer)Ui.Get(update, "timer1")).Enabled = false;
                foreach (string flag in new[] { "HasDownloadedXML", "downloadOk", "newVersionNotify" }) Ui.Set(update, flag, true);
                xmlManage.IsUsingXml = false;
                // The old XML is moved aside, and the finally block restores it even when an
                // assertion fails.
                File.Move(old, old + ".kept");
                File.WriteAllText(downloaded, File.ReadAllText(Xml).Replace("PrileRexSecurityCheckOK", "other"));
                try
                {
                    Ui.Call(update, "timer1_Tick", null, EventArgs.Empty);
                    Assert.False((bool)Ui.Get(update, "HasDealXML"));
                }
                finally { File.Move(old + ".kept", old); }
            });
            Assert.Null(error);
            Assert.False(File.Exists(downloaded));
            Assert.Contains("配置文件异常", Ui.Console());
        }

        [Fact]
        public void ABlockWithAGreaterThanSignBeforeATagIsStripped()
        {
            // Run on a task, so a search that never returns fails the 5000 ms wait instead of
            // blocking the run.
            System.Threading.Tasks.Task<string> search = System.Threading.Tasks.Task.Run(() => myWeb.searchString("MessageStart", "MessageEnd", "MessageStart 1>0 <b>ok</b>MessageEnd"));
            Assert.True(search.Wait(5000), "searchString did not end");
            // The tags are removed while the text "1>0" before them is kept.
            Assert.Equal("MessageStart 1>0 okMessageEnd", search.Result);
        }

        [Fact]
        public void TheNewsPageGivesItsBlocksProductsAndCommands()
        {
            Ui.Run(() => { });
            Assert.True(myWeb.getAllString("http://www.vendor-news.example/"));
            Assert.Contains("欢迎使用PrileRex上位机", myWeb.msgString);
            Assert.Contains("version=2.2", myWeb.versionString);
            // Asserted as exactly 2, not relative to an earlier count.
            Assert.Equal(2, softConfig.mainForm.productsNum);
            Assert.Equal("双电磁方案", softConfig.mainForm.productsTileString[0]);
            Assert.Equal("http://shop.example/item?id=1&from=news", softConfig.mainForm.productsUrlString[0]);
            // lockMag is set to "1" first, so reading "0" afterwards shows that refreshCMD wrote
            // it.
            shareOCX.fileManange1.refreshObject(0, "lockMag=", ";", "1");
            myWeb.refreshCMD();
            Assert.Equal("0", shareOCX.fileManange1.getObject(0, "lockMag=", ";"));
            Assert.Equal("0", shareOCX.fileManange1.getObject(0, "PrileRexKey_1.3=", ";"));
        }

        [Fact]
        public void TheConnectionTestAnswersForThisMachine()
        {
            Ui.Run(() => { });
            // The configured ping host is the loopback address, so the connection test needs only
            // this machine.
            Assert.Equal("127.0.0.1", shareOCX.fileManange1.getObject(0, "PingHost=", ";"));
            Assert.True(myWeb.testWebConnect());
            Assert.True(myWeb.webConnected);
        }
    }
}

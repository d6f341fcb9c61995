using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using userComputerNameSpace;
using Xunit;

namespace PrileRex.Tests
{
    public class MiscTests
    {
        public MiscTests()
        {
            Ui.Run(() => { });
        }

        [Fact]
        public void TheConsoleTakesALineInColourFromAWorkerThread()
        {
            Thread worker = new Thread(() => shareOCX.commandShow1.show("Test", "来自线程", Color.Red));
            worker.Start();
            worker.Join();
            Ui.WaitFor(() => Ui.Console().Contains("Test:来自线程"), "the line");
            Color colour = Ui.Run(() =>
            {
                RichTextBox box = (RichTextBox)Ui.Get(shareOCX.commandShow1, "richTextBox1");
                box.Select(box.Text.LastIndexOf("来自线程"), 4);
                return box.SelectionColor;
            });
            Assert.Equal(Color.Red.ToArgb(), colour.ToArgb());
        }

        [Fact]
        public void PasswordsUpperCaseTheirInput()
        {
            Assert.Equal("0358272", userComputerInfo.password("aB9z"));
            Assert.Equal("04262441562500", userComputerInfo.password1("aB9z"));
        }
    }
}

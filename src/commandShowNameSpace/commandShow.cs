/*
 * Provides a read-only log box with a black background that other controls write to through show.
 * Each message is appended in its own colour with a time stamp, and the box then scrolls to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace commandShowNameSpace
{
    /// <summary>
    /// 消息显示控件，各控件通过它显示提示、警告和错误
    /// </summary>
    public class commandShow : UserControl
    {
        private RichTextBox richTextBox1;

        public commandShow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 以color颜色追加一行消息，可在任意线程调用
        /// </summary>
        public void show(string type, string text, Color color)
        {
            // A call from a worker thread is posted to the UI thread with BeginInvoke, so the
            // caller does not wait. The re-entered call then takes the direct path below.
            if (richTextBox1.InvokeRequired)
            {
                richTextBox1.BeginInvoke((MethodInvoker)delegate ()
                {
                    show(type, text, color);
                });
                return;
            }
            // The caret is moved to the end first so that SelectionColor applies to the appended
            // text. For example, show("Message", "x", Color.Yellow) at 14:03:07 adds "14:03:07
            // Message:x" in yellow.
            richTextBox1.SelectionStart = richTextBox1.TextLength;
            richTextBox1.SelectionColor = color;
            richTextBox1.AppendText(DateTime.Now.ToString("HH:mm:ss ") + type + ":" + text + "\n");
            richTextBox1.ScrollToCaret();
        }

        private void InitializeComponent()
        {
            this.richTextBox1 = new RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = Color.Black;
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            // 
            // commandShow
            // 
            this.Controls.Add(this.richTextBox1);
            this.Name = "commandShow";
            this.Size = new Size(440, 150);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Lays out a text box under a row of three radio buttons for character, decimal and hex display,
 * with character checked at start. The fields are public so that other controls can read the
 * choice and write the text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace serialDebugHelperNameSpace
{
    /// <summary>
    /// 串口调试助手，serialCtrl勾选"允许串口调试助手"后把收到的字节按所选格式写入richTextBox1
    /// </summary>
    public class serialDebugHelper : UserControl
    {
        public RichTextBox richTextBox1;
        public RadioButton radioButtonChar;
        public RadioButton radioButtonTen;
        public RadioButton radioButtonHex;
        private Panel panel1;

        public serialDebugHelper()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.richTextBox1 = new RichTextBox();
            this.radioButtonChar = new RadioButton();
            this.radioButtonTen = new RadioButton();
            this.radioButtonHex = new RadioButton();
            this.panel1 = new Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonChar
            // 
            this.radioButtonChar.AutoSize = true;
            this.radioButtonChar.Checked = true;
            this.radioButtonChar.Location = new Point(5, 5);
            this.radioButtonChar.Name = "radioButtonChar";
            this.radioButtonChar.Text = "字符";
            // 
            // radioButtonTen
            // 
            this.radioButtonTen.AutoSize = true;
            this.radioButtonTen.Location = new Point(85, 5);
            this.radioButtonTen.Name = "radioButtonTen";
            this.radioButtonTen.Text = "十进制";
            // 
            // radioButtonHex
            // 
            this.radioButtonHex.AutoSize = true;
            this.radioButtonHex.Location = new Point(165, 5);
            this.radioButtonHex.Name = "radioButtonHex";
            this.radioButtonHex.Text = "十六进制";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonChar);
            this.panel1.Controls.Add(this.radioButtonTen);
            this.panel1.Controls.Add(this.radioButtonHex);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(500, 30);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Name = "richTextBox1";
            // 
            // serialDebugHelper
            // 
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.panel1);
            this.Name = "serialDebugHelper";
            this.Size = new Size(500, 300);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

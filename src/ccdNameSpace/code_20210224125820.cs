/*
 * Shows one or more line-scan sensors in tabs and can replay recorded sensor lines from a text
 * file. On load it reads the sensor count from configuration, builds one ccdSensor per tab,
 * allocates the imgBuffer in ccdClass, and then fits the layout with reAdustCompoments. In local
 * mode, button1 loads a .ccd file, and each timer1 tick parses one comma-separated line into
 * SerialPortStruct.ccdData and one row of imgBuffer for the sensor named by the line's first
 * value. The scroll bar and the pause button decide which line is read and whether it is stored;
 * ccdClass holds all of this as static fields.
 */
using CameraNameSpace;
using ccdNameSpace;
using fileManageNameSpace;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using serialCtrlNamsSpace;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Management;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace ccdNameSpace
{
    public class ccd : UserControl
    {
        #region ccd部分
        /// <summary>
        /// Lines of the loaded .ccd file; null when no file is loaded.
        /// </summary>
        string[] ccdStr;
        int displayPonter = 1;
        public ccd()
        {
            InitializeComponent();

        }

        #region ccd 函数区
        private void ccd_Load(object sender, EventArgs e)
        {


            ccdClass.width = 128;

            // Selecting index 0 fires comboBox1_SelectedIndexChanged, so the control starts in
            // serial mode with the file button disabled.
            comboBox1.SelectedIndex = 0;
            // The code treats "__Error" or a blank result as a missing entry, and in that case
            // writes the current count back to the configuration.
            string ccdNumbersStr = PrileRex.shareOCX.fileManange1.getObject(13, "ccdNumbers=", ";");
            //初始化ccds数量
            if (ccdNumbersStr.Trim() != "__Error" && ccdNumbersStr.Trim() != "")
            {
                try
                {
                    // A value that Convert.ToInt16 cannot parse falls back to 2 sensors and
                    // reports the error.
                    ccdClass.ccdNumbers = Convert.ToInt16(ccdNumbersStr);
                }
                catch
                {
                    ccdClass.ccdNumbers = 2;
                    PrileRex.shareOCX.commandShow1.show("Error", "读入CCD数量错误", Color.Red);
                }

            }
            else
            {
                PrileRex.shareOCX.fileManange1.refreshObject(13, "ccdNumbers=", ";", ccdClass.ccdNumbers.ToString());
            }
            // There must be at least one sensor, because reAdustCompoments reads TabPages[0].
            ccdClass.ccds = new ccdSensorNameSpace.ccdSensor[ccdClass.ccdNumbers];

            int ccdImageMaxHeight = 0;
            //初始化CCD显示控件

            tabControl1.TabPages.Clear();
            for (int z = 0; z < ccdClass.ccdNumbers; z++)
            {
                tabControl1.TabPages.Add("CCD" + z.ToString());
                tabControl1.TabPages[z].BackColor = Color.ForestGreen;
                tabControl1.BringToFront();
                ccdClass.ccds[z] = new ccdSensorNameSpace.ccdSensor();
                ccdClass.ccds[z].sensorID = z;
                if (ccdClass.ccds[z].imgRealHeight > ccdImageMaxHeight)
                {
                    ccdImageMaxHeight = ccdClass.ccds[z].imgRealHeight;
                }
                tabControl1.TabPages[z].Controls.Add(ccdClass.ccds[z]);

                // Fills each sensor's data with the ramp 0, 2, …, 254 as an initial display; i * 2
                // stays within a byte for i < 128.
                for (int i = 0; i < 128; i++)
                {
                    SerialPortStruct.ccdData[z, i] = (byte)(i * 2);
                }
            }

            // Allows one row more than the tallest sensor needs; for example, 2 sensors of height
            // H give 2 × 128·(H+1) bytes.
            ccdClass.imgBuffer = new byte[ccdClass.ccdNumbers, ccdClass.width * (ccdImageMaxHeight + 1)];
            reAdustCompoments();
            ccdClass.ccdSolutionAdded = true;
            // For a width of 128 this gives 128 + 3 + 1 + 1 = 133.
            ccdClass.CCDtotalDataNum = ccdClass.width + 3 + 1 + 1;
        }
        /// <summary>
        /// Stretches the panel, scroll bar and tabs to the control's width, and sets the tab height
        /// from the tallest sensor.
        /// </summary>
        public void reAdustCompoments()
        {
            panel1.Location = new Point(2, 20);
            panel1.Width = this.Width - 4;

            hScrollBar1.Width = this.Width - hScrollBar1.Location.X * 2;

            tabControl1.Width = this.Width - 4;
            tabControl1.Location = new Point(2, panel1.Location.Y + panel1.Height + 5);

            int maxHeitht = 0;
            for (int i = 0; i < ccdClass.ccdNumbers; i++)
            {
                maxHeitht = maxHeitht < ccdClass.ccds[i].Height ? ccdClass.ccds[i].Height : maxHeitht;
                // All pages share one size, so page 0's client width is used for every sensor.
                ccdClass.ccds[i].Width = tabControl1.TabPages[0].ClientRectangle.Width;
                ccdClass.ccds[i].Location = new Point(0, 0);
            }
            // The tab control's height minus the page height is the tab header overhead; with 254
            // and 229 that is 25, so a 200-high sensor gives a 225-high tab control.
            tabControl1.Height = maxHeitht + tabControl1.Height - tabControl1.TabPages[0].Height;
        }
        #endregion

        #region 控件交互区
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Once the index passes the last line it wraps back to 1; an empty line stops play
            // before that point.
            if (displayPonter < ccdStr.GetLength(0))
            {
                string oldString = ccdStr[displayPonter];
                PrileRex.shareOCX.debugHelper1.richTextBox1.AppendText(oldString + "\n\n");
                // An empty line marks the end of play, with a warning rather than an error.
                if (!string.IsNullOrEmpty(oldString))
                {
                    byte[] byteStr = new byte[ccdClass.width + 1];
                    int start1 = 0, ponitFind1 = 0;
                    int list1 = 0;
                    // Only text followed by a comma is read, so each value needs a trailing comma.
                    // Because the loop makes at most width + 1 attempts, any field that
                    // Convert.ToByte rejects (not a number, or above 255) leaves list1 short.
                    for (int k = 0; k < ccdClass.width + 1; k++)
                    {
                        start1 = oldString.IndexOf(',', ponitFind1);
                        if (start1 != -1)
                        {
                            string s = oldString.Substring(ponitFind1, (start1 - ponitFind1));

                            try
                            {
                                byteStr[list1] = Convert.ToByte(s.Trim());
                                list1++;
                                if (list1 == (ccdClass.width + 1))
                                {
                                    break;

                                }
                            }
                            catch { }
                        }
                        ponitFind1 = start1 + 1;
                    }
                    // A line whose sensor id is not below ccdNumbers ends play like a short line.
                    if (list1 == ccdClass.width + 1 && byteStr[0] < ccdClass.ccdNumbers)
                    {
                        if (ccdClass.pause == false)
                        {
                            int ccdId = byteStr[0];
                            // imgBuffer is used as a ring of imgRealHeight rows. For example, with
                            // a height of 100 and totalLines = 250, the line goes to row 50 at
                            // offset 50 × 128 = 6400.
                            int pointer1 = ccdClass.ccds[ccdId].totalLines % ccdClass.ccds[ccdId].imgRealHeight;
                            int pointer2 = pointer1 * ccdClass.width;
                            for (int j = 0; j < ccdClass.width; j++)
                            {
                                // j + 1 skips the sensor id held in byteStr[0].
                                SerialPortStruct.ccdData[ccdId, j] = byteStr[j + 1];
                                ccdClass.imgBuffer[ccdId, pointer2 + j] = byteStr[j + 1];
                            }
                            ccdClass.ccds[ccdId].totalLines++;
                        }
                    }
                    else
                    {
                        timer1.Enabled = false;
                        closeFile();
                        PrileRex.shareOCX.commandShow1.show("Err", "播放意外结束", Color.Red);
                    }
                }
                else
                {
                    timer1.Enabled = false;
                    closeFile();
                    PrileRex.shareOCX.commandShow1.show("Warning", "播放结束", Color.Yellow);
                }

                // While paused the index does not advance, so the same line is parsed on every
                // tick but not stored.
                if (ccdClass.pause == false)
                {

                    displayPonter++;
                    // The index was below Length before the increment, so it never exceeds
                    // Maximum, which is set to Length.
                    hScrollBar1.Value = displayPonter;
                }

            }
            else
            {
                displayPonter = 1;
            }
        }

        /// <summary>
        /// Before the first ccd_Load there are no sensors to lay out.
        /// </summary>
        private void ccd_SizeChanged(object sender, EventArgs e)
        {
            // Before the first ccd_Load there are no sensors to lay out.
            if (ccdClass.ccds != null) this.reAdustCompoments();
        }
        #endregion    
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog curFileDlg = new OpenFileDialog();
            // Starts in the DataFiles folder under the application's base directory.
            curFileDlg.InitialDirectory = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "DataFiles";
            curFileDlg.Filter = "ccd|*.ccd|所有文件|*.*";
            curFileDlg.RestoreDirectory = true;
            curFileDlg.FilterIndex = 1;

            if (curFileDlg.ShowDialog() == DialogResult.OK)
            {
                FileInfo fileInfo1 = new FileInfo(curFileDlg.FileName);
                // The == comparison is case-sensitive, so a file ending in ".CCD" is rejected.
                if (fileInfo1.Extension == ".ccd")
                {
                    ccdStr = System.IO.File.ReadAllLines(curFileDlg.FileName);
                    label_fileName.Text = Path.GetFileName(curFileDlg.FileName);
                    if (ccdStr.Length > 0 && ccdStr[0].Trim() == "__CCDData")
                    {
                        timer1.Enabled = true;
                        displayPonter = 1;
                        // Value is set while the scroll bar still has its old range, and then the
                        // range becomes 1 to the line count; a file holding only the marker gives
                        // a range of 1 to 1.
                        hScrollBar1.Value = 1;
                        hScrollBar1.Minimum = 1;
                        hScrollBar1.Maximum = ccdStr.GetLength(0);
                    }
                    else
                    {
                        timer1.Enabled = false;
                        ccdStr = null;
                        MessageBox.Show("错误的文件内容");
                    }
                }
                else
                {
                    MessageBox.Show("错误的文件格式");
                }
            }
        }
        private void closeFile()
        {
            if (ccdStr != null)
            {
                ccdStr = null;
            }
        }
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Serial mode stops playback and drops the loaded lines. Local mode only enables the
            // open button; playback starts once a valid file is opened.
            if (comboBox1.Text == "串口数据模式")
            {
                button1.Enabled = false;
                timer1.Enabled = false;
                closeFile();
                ccdClass.CCD_Mode = ccdClass.Mode_Serial;
            }
            else
            {
                button1.Enabled = true;
                closeFile();
                ccdClass.CCD_Mode = ccdClass.Mode_Local;
            }
        }
        /// <summary>
        /// 一级拖动条界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // The next timer tick plays the line the user chose.
            displayPonter = hScrollBar1.Value;
        }



        private void button_pause_Click(object sender, EventArgs e)
        {
            // The button's caption holds the pause state; ccdClass.pause stops both the writes
            // into the buffers and the advance of the line index in timer1_Tick.
            if (button_pause.Text == "暂停")
            {
                button_pause.Text = "继续";
                ccdClass.pause = true;
                PrileRex.shareOCX.commandShow1.show("Warning", "停止播放", Color.Yellow);
            }
            else
            {
                button_pause.Text = "暂停";
                ccdClass.pause = false;
                PrileRex.shareOCX.commandShow1.show("Warning", "继续播放", Color.Yellow);
            }
        }
        #endregion
        #region Visual Studio 自动生成代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_fileName = new System.Windows.Forms.Label();
            this.button_pause = new System.Windows.Forms.Button();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.button1 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label_fileName);
            this.panel1.Controls.Add(this.button_pause);
            this.panel1.Controls.Add(this.hScrollBar1);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Location = new System.Drawing.Point(12, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(358, 46);
            this.panel1.TabIndex = 0;
            // 
            // label_fileName
            // 
            this.label_fileName.AutoSize = true;
            this.label_fileName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fileName.Location = new System.Drawing.Point(293, 3);
            this.label_fileName.Name = "label_fileName";
            this.label_fileName.Size = new System.Drawing.Size(63, 14);
            this.label_fileName.TabIndex = 3;
            this.label_fileName.Text = "file.ccd";
            // 
            // button_pause
            // 
            this.button_pause.Location = new System.Drawing.Point(233, 0);
            this.button_pause.Name = "button_pause";
            this.button_pause.Size = new System.Drawing.Size(58, 23);
            this.button_pause.TabIndex = 2;
            this.button_pause.Text = "暂停";
            this.button_pause.UseVisualStyleBackColor = true;
            this.button_pause.Click += new System.EventHandler(this.button_pause_Click);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.LargeChange = 1;
            this.hScrollBar1.Location = new System.Drawing.Point(4, 25);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(342, 16);
            this.hScrollBar1.TabIndex = 1;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(125, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(102, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "打开本地数据";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "串口数据模式",
            "本地数据模式"});
            this.comboBox1.Location = new System.Drawing.Point(4, 2);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(115, 20);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 55);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(358, 254);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(350, 229);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(350, 229);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ccd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.ForestGreen;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Name = "ccd";
            this.Size = new System.Drawing.Size(373, 358);
            this.Load += new System.EventHandler(this.ccd_Load);
            this.SizeChanged += new System.EventHandler(this.ccd_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);

        }
        private System.Windows.Forms.Timer timer1;
        private Panel panel1;
        private ComboBox comboBox1;
        private Button button1;
        private HScrollBar hScrollBar1;
        private Button button_pause;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label_fileName;

        #endregion

        #endregion
    }
    /// <summary>
    /// Static state that the ccd control reads and writes: sensors, the display buffer, mode, frame
    /// layout and the pause flag.
    /// </summary>
    class ccdClass
    {
        #region ccdHelper
        public static ccdSensorNameSpace.ccdSensor[] ccds;
        public static byte[,] imgBuffer; //显示用缓存区
        public static bool ccdSolutionAdded = false;
        //是否需要显示CCD图像
        public static bool ccdsNeedToShow = false;
        #region CCD设置区

        /// <summary>
        /// Stays 1 until ccd_Load sets it to 128.
        /// </summary>
        public static short width = 1;
        public static short ccdNumbers = 2;
        public static short ccdSelection = 0;

        public const byte Mode_Serial = 1;
        public const byte Mode_Local = 2;
        public static byte CCD_Mode = Mode_Serial;

        #endregion
        #region ccdHelper 通信参数区

        /// <summary>
        /// This frame header differs from the road header in cameraInfo only in its middle byte
        /// (0x07 against 0x08).
        /// </summary>
        public static byte head1 = 0xfc;
        public static byte head2 = 0x07;
        public static byte head3 = 0xcf;
        public static int CCDtotalDataNum = 0;
        #endregion

        #region ccdHelper 显示设置区

        /// <summary>
        /// Set by button_pause_Click and read by timer1_Tick.
        /// </summary>
        public static bool pause = false;

        #endregion
        #endregion
    }

}

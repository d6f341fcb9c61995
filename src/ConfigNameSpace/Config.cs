/*
 * Settings dialog for the host software. Config_Load fills the controls from two sources: live
 * static values held elsewhere in memory, and entries read through
 * PrileRex.shareOCX.fileManange1.getObject. button1_Click range-checks each numeric box and writes
 * it back with refreshObject, logging each change through commandShow1. The check boxes and the
 * group combo box write their entries as soon as they change, without waiting for the save button.
 * The key formats written here match the ones Config_Load reads, and the logged messages tell the
 * user that changes apply after a restart.
 */
using System.Windows.Forms;
using System.Drawing;
//---------------------------------------------【命名空间】----------------------------------------------
//	描述：上位机软件配置窗体的命名空间 
//--------------------------------------------------------------------------------------------------------
namespace ConfigNameSpace
{
    //---------------------------------------------【类】----------------------------------------------------
    //	描述：上位机软件配置窗体类
    //--------------------------------------------------------------------------------------------------------
    public class Config : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox textBoxUartCh;
        private Label label2;
        private TextBox textBoxWidthPro;
        private Button button1;
        private Label label3;
        private TextBox textBoxImgWidth;
        private CheckBox checkBox_Blend;
        private ComboBox comboBox1;
        private Label label5;
        private Label label6;
        private TextBox textBox_CCD;
        private TextBox textBoxImgHeight;
        private CheckBox checkBox_IsSingleLine;
        private CheckBox checkBox_threeMagMode;
        private Label label4;
        private TextBox textBox_slaveNum;
        private TextBox textBox_masterNum;
     
        /// <summary>
        /// Releases the designer container when disposing explicitly, then lets the base Form
        /// release its handles and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-built layout: creates and places every control, sets default texts such as 176
        /// and 144 that Config_Load later overwrites, and wires the event handlers. The Checked
        /// defaults are assigned before the CheckedChanged handlers are attached, so they write
        /// nothing to the config file. The order of comboBox1.Items fixes the indexes 0 to 3 that
        /// Config_Load selects.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Config));
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxUartCh = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxWidthPro = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxImgWidth = new System.Windows.Forms.TextBox();
            this.checkBox_Blend = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_CCD = new System.Windows.Forms.TextBox();
            this.textBoxImgHeight = new System.Windows.Forms.TextBox();
            this.checkBox_IsSingleLine = new System.Windows.Forms.CheckBox();
            this.checkBox_threeMagMode = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_slaveNum = new System.Windows.Forms.TextBox();
            this.textBox_masterNum = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "串口接收通道";
            // 
            // textBoxUartCh
            // 
            this.textBoxUartCh.Location = new System.Drawing.Point(11, 24);
            this.textBoxUartCh.Name = "textBoxUartCh";
            this.textBoxUartCh.Size = new System.Drawing.Size(89, 21);
            this.textBoxUartCh.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(152, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "主窗体比例";
            // 
            // textBoxWidthPro
            // 
            this.textBoxWidthPro.Location = new System.Drawing.Point(152, 24);
            this.textBoxWidthPro.Name = "textBoxWidthPro";
            this.textBoxWidthPro.Size = new System.Drawing.Size(82, 21);
            this.textBoxWidthPro.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(269, 212);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 32);
            this.button1.TabIndex = 4;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "图像(宽x高)";
            // 
            // textBoxImgWidth
            // 
            this.textBoxImgWidth.Location = new System.Drawing.Point(11, 67);
            this.textBoxImgWidth.Name = "textBoxImgWidth";
            this.textBoxImgWidth.Size = new System.Drawing.Size(35, 21);
            this.textBoxImgWidth.TabIndex = 6;
            this.textBoxImgWidth.Text = "176";
            // 
            // checkBox_Blend
            // 
            this.checkBox_Blend.AutoSize = true;
            this.checkBox_Blend.Checked = true;
            this.checkBox_Blend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Blend.Location = new System.Drawing.Point(10, 221);
            this.checkBox_Blend.Name = "checkBox_Blend";
            this.checkBox_Blend.Size = new System.Drawing.Size(144, 16);
            this.checkBox_Blend.TabIndex = 9;
            this.checkBox_Blend.Text = "软件启动时主窗体淡入";
            this.checkBox_Blend.UseVisualStyleBackColor = true;
            this.checkBox_Blend.CheckedChanged += new System.EventHandler(this.checkBox_Blend_CheckedChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "电赛",
            "电磁组",
            "摄像头组",
            "光电组"});
            this.comboBox1.Location = new System.Drawing.Point(152, 67);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(82, 20);
            this.comboBox1.TabIndex = 10;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(153, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "比赛组别";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(152, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "CCD传感器数量";
            // 
            // textBox_CCD
            // 
            this.textBox_CCD.Location = new System.Drawing.Point(152, 107);
            this.textBox_CCD.Name = "textBox_CCD";
            this.textBox_CCD.Size = new System.Drawing.Size(82, 21);
            this.textBox_CCD.TabIndex = 13;
            this.textBox_CCD.Text = "2";
            // 
            // textBoxImgHeight
            // 
            this.textBoxImgHeight.Location = new System.Drawing.Point(64, 67);
            this.textBoxImgHeight.Name = "textBoxImgHeight";
            this.textBoxImgHeight.Size = new System.Drawing.Size(36, 21);
            this.textBoxImgHeight.TabIndex = 14;
            this.textBoxImgHeight.Text = "144";
            // 
            // checkBox_IsSingleLine
            // 
            this.checkBox_IsSingleLine.AutoSize = true;
            this.checkBox_IsSingleLine.Location = new System.Drawing.Point(10, 156);
            this.checkBox_IsSingleLine.Name = "checkBox_IsSingleLine";
            this.checkBox_IsSingleLine.Size = new System.Drawing.Size(108, 16);
            this.checkBox_IsSingleLine.TabIndex = 15;
            this.checkBox_IsSingleLine.Text = "摄像头单线模式";
            this.checkBox_IsSingleLine.UseVisualStyleBackColor = true;
            this.checkBox_IsSingleLine.CheckedChanged += new System.EventHandler(this.checkBox_IsSingleLine_CheckedChanged);
            // 
            // checkBox_threeMagMode
            // 
            this.checkBox_threeMagMode.AutoSize = true;
            this.checkBox_threeMagMode.Checked = true;
            this.checkBox_threeMagMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_threeMagMode.Location = new System.Drawing.Point(10, 189);
            this.checkBox_threeMagMode.Name = "checkBox_threeMagMode";
            this.checkBox_threeMagMode.Size = new System.Drawing.Size(108, 16);
            this.checkBox_threeMagMode.TabIndex = 16;
            this.checkBox_threeMagMode.Text = "电磁三蓝牙模式";
            this.checkBox_threeMagMode.UseVisualStyleBackColor = true;
            this.checkBox_threeMagMode.CheckedChanged += new System.EventHandler(this.checkBox_threeMagMode_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 17;
            this.label4.Text = "主从电感数量";
            // 
            // textBox_slaveNum
            // 
            this.textBox_slaveNum.Location = new System.Drawing.Point(64, 107);
            this.textBox_slaveNum.Name = "textBox_slaveNum";
            this.textBox_slaveNum.Size = new System.Drawing.Size(36, 21);
            this.textBox_slaveNum.TabIndex = 19;
            this.textBox_slaveNum.Text = "144";
            // 
            // textBox_masterNum
            // 
            this.textBox_masterNum.Location = new System.Drawing.Point(11, 107);
            this.textBox_masterNum.Name = "textBox_masterNum";
            this.textBox_masterNum.Size = new System.Drawing.Size(35, 21);
            this.textBox_masterNum.TabIndex = 18;
            this.textBox_masterNum.Text = "176";
            // 
            // Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(356, 247);
            this.Controls.Add(this.textBox_slaveNum);
            this.Controls.Add(this.textBox_masterNum);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.checkBox_threeMagMode);
            this.Controls.Add(this.checkBox_IsSingleLine);
            this.Controls.Add(this.textBoxImgHeight);
            this.Controls.Add(this.textBox_CCD);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.checkBox_Blend);
            this.Controls.Add(this.textBoxImgWidth);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBoxWidthPro);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxUartCh);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Config";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "上位机软件配置";
            this.Load += new System.EventHandler(this.Config_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// InitializeComponent must run first, because every control field stays null until it does
        /// and Config_Load reads them all.
        /// </summary>
        public Config()
        {
            this.InitializeComponent();
        }

        private void Config_Load(object sender, System.EventArgs e)
        {
            // Serial channel count, width ratio, inductor counts, CCD count and image size come
            // from values already held in memory by other classes, not from the file, so the boxes
            // show what the running software uses rather than any unsaved file edit.
            this.textBoxUartCh.Text = softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum.ToString();
            this.textBoxWidthPro.Text = softConfig.mainForm.widthPro.ToString();
            this.textBox_masterNum.Text = MagNameSpace.MagGroup.magNum.ToString();
            this.textBox_slaveNum.Text = MagNameSpace.MagGroup.magNum1.ToString();
            // Any Blend value other than "0" after trimming counts as on;
            // checkBox_Blend_CheckedChanged writes back "1" or "0", the same format.
            if (PrileRex.shareOCX.fileManange1.getObject(0, "Blend=", ";").Trim() != "0")
            {
                this.checkBox_Blend.Checked = true;
            }
            else
            {
                // The designer default is checked, so this assignment raises
                // checkBox_Blend_CheckedChanged, which writes Blend=0 again; setting true at the
                // line above changes nothing and raises no event.
                this.checkBox_Blend.Checked = false;
            }
            // Only the text TRUE, ignoring case and surrounding spaces, checks the box;
            // checkBox_threeMagMode_CheckedChanged writes TRUE or FALSE to the same index and key.
            if (PrileRex.shareOCX.fileManange1.getObject(11, "IsMagThreeBlueToothMode=", ";").Trim().ToUpper() != "TRUE")
            {
                // The designer default is checked, so unchecking here runs
                // checkBox_threeMagMode_CheckedChanged: it rewrites FALSE, logs a message and also
                // shows its modal message box whenever the form opens in this mode.
                this.checkBox_threeMagMode.Checked = false;
            }
            else
            {
                this.checkBox_threeMagMode.Checked = true;
            }
            this.textBox_CCD.Text = ccdNameSpace.ccdClass.ccdNumbers.ToString();
            this.textBoxImgHeight.Text = CameraNameSpace.cameraInfo.uartImgHeight.ToString();
            this.textBoxImgWidth.Text = CameraNameSpace.cameraInfo.uartImgWidth.ToString();
            // The designer default is unchecked, so a true value here raises
            // checkBox_IsSingleLine_CheckedChanged, which writes IsSingleLine=1 and logs its
            // restart message.
            this.checkBox_IsSingleLine.Checked = CameraNameSpace.cameraInfo.IsSingleLine;
            // Maps the stored group name to its position in comboBox1.Items; any other text,
            // including 电赛 itself, falls to index 0. The combo starts with no selection, so every
            // branch raises comboBox1_SelectedIndexChanged, which rewrites Groups= and logs a
            // message each time the form opens.
            switch (softConfig.groupsType.Trim())
            {
                case "电磁组":
                    this.comboBox1.SelectedIndex = 1;
                    break;
                case "摄像头组":
                    this.comboBox1.SelectedIndex = 2;
                    break;
                case "光电组":
                    this.comboBox1.SelectedIndex = 3;
                    break;
                default:
                    this.comboBox1.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Saves the numeric boxes in a fixed order with these accepted ranges: serial channels 11
        /// to 99, width ratio 50 to 100, CCD count 1 to 8, image height and width 10 to 1000,
        /// master and slave inductor counts 1 to 50. An out-of-range value shows a message and
        /// returns, so later boxes are not saved while earlier ones stay written. Text that is not
        /// an integer makes Convert.ToInt32 throw; the catch shows a message and processing moves
        /// on to the next box.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            try
            {
                string uartCh = this.textBoxUartCh.Text;
                int num = System.Convert.ToInt32(uartCh);
                // For example "5" returns here with nothing saved. "abc" or an empty box throws
                // instead, is caught, and the width ratio below is still processed.
                if (num < 11)
                {
                    MessageBox.Show("啊噢！\n串口通道数太少啦！！");
                    return;
                }
                else
                {
                    if (num < 100)
                    {
                        PrileRex.shareOCX.fileManange1.refreshObject(9, "UartChs=", ";", num.ToString());
                        PrileRex.shareOCX.commandShow1.show("Message", "串口接收通道数改为" + num.ToString(), Color.Yellow);
                    }
                    else
                    {
                        MessageBox.Show("啊噢！\n串口通道数太多啦！！");
                        return;
                    }
                }
            }
            catch
            {
                MessageBox.Show("啊噢！\n输入有问题，请检查输入是否数字");
            }
            try
            {
                string widthPro = this.textBoxWidthPro.Text;
                int num2 = System.Convert.ToInt32(widthPro);
                if (num2 < 50)
                {
                    MessageBox.Show("啊噢！\n这么小你怎么看啊！！");
                    return;
                }
                else
                {
                    // This upper bound is inclusive, so 100 is saved and 101 is rejected; the
                    // channel check above uses < 100, so 99 is its largest accepted value.
                    if (num2 <= 100)
                    {
                        PrileRex.shareOCX.fileManange1.refreshObject(0, "WidthPro=", ";", num2.ToString());
                        PrileRex.shareOCX.commandShow1.show("Message", "主窗体宽度比例改为" + num2.ToString() + "%", Color.Yellow);
                    }
                    else
                    {
                        MessageBox.Show("啊噢！\n太大啦，超过屏幕大小了！！");
                        return;
                    }
                }
            }
            catch
            {
                MessageBox.Show("啊噢！\n输入有问题，请检查输入是否数字");
            }
            try
            {
                string ccdNumbers = this.textBox_CCD.Text;
                int num3 = System.Convert.ToInt32(ccdNumbers);
                if (num3 < 1)
                {
                    MessageBox.Show("CCD模式下您必须使用CCD哦！！");
                    return;
                }
                else
                {
                    if (num3 <= 8)
                    {
                        PrileRex.shareOCX.fileManange1.refreshObject(13, "ccdNumbers=", ";", num3.ToString());
                        PrileRex.shareOCX.commandShow1.show("Message", "CCD传感器数改为" + num3.ToString(), Color.Yellow);
                    }
                    else
                    {
                        MessageBox.Show("啊噢！\n这也太多了吧，亲！！");
                        return;
                    }
                }
            }
            catch
            {
                MessageBox.Show("啊噢！\n输入有问题，请检查输入是否数字");
            }

            try
            {
                string uartImgHeight = this.textBoxImgHeight.Text;
                int num4 = System.Convert.ToInt32(uartImgHeight);
                if (num4 < 10)
                {
                    MessageBox.Show("图像高度太小了！！");
                    return;
                }
                else
                {
                    if (num4 <= 1000)
                    {
                        PrileRex.shareOCX.fileManange1.refreshObject(12, "uartImgHeight=", ";", num4.ToString());
                        PrileRex.shareOCX.commandShow1.show("Message", "摄像头图像高度改为" + num4.ToString(), Color.Yellow);
                    }
                    else
                    {
                        MessageBox.Show("图像高度太大了！！！！");
                        return;
                    }
                }
            }
            catch
            {
                MessageBox.Show("啊噢！\n输入有问题，请检查输入是否数字");
            }
            try
            {
                string uartImgWidth = this.textBoxImgWidth.Text;
                int num5 = System.Convert.ToInt32(uartImgWidth);
                if (num5 < 10)
                {
                    MessageBox.Show("图像宽度太小了！！");
                    return;
                }
                else
                {
                    if (num5 <= 1000)
                    {
                        // Height and width share index 12 but use different keys, so each is
                        // stored and replaced independently.
                        PrileRex.shareOCX.fileManange1.refreshObject(12, "uartImgWidth=", ";", num5.ToString());
                        PrileRex.shareOCX.commandShow1.show("Message", "摄像头图像宽度改为" + num5.ToString(), Color.Yellow);
                    }
                    else
                    {
                        MessageBox.Show("图像宽度太大了！！！！");
                        return;
                    }
                }
            }
            catch
            {
                MessageBox.Show("啊噢！\n输入有问题，请检查输入是否数字");
            }
            //电感数量设置
            try
            {
                // Master and slave counts share one try block. If the master text fails to parse,
                // the slave value is never read. If only the slave text fails, the master value
                // has already been written.
                string uartImgWidth = this.textBox_masterNum.Text;
                int num5 = System.Convert.ToInt32(uartImgWidth);
                if (num5 < 1)
                {
                    MessageBox.Show("电感数量太少！！");
                    return;
                }
                else
                {
                    if (num5 <= 50)
                    {
                        PrileRex.shareOCX.fileManange1.refreshObject(11, "masterInductorNum=", ";", num5.ToString());
                        PrileRex.shareOCX.commandShow1.show("Message", "主机电感改为" + num5.ToString(), Color.Yellow);
                    }
                    else
                    {
                        MessageBox.Show("电感数量太多！！！！");
                        return;
                    }
                }
                uartImgWidth = this.textBox_slaveNum.Text;
                num5 = System.Convert.ToInt32(uartImgWidth);
                if (num5 < 1)
                {
                    MessageBox.Show("电感数量太少！！");
                    return;
                }
                else
                {
                    if (num5 <= 50)
                    {
                        PrileRex.shareOCX.fileManange1.refreshObject(11, "slaveInductorNum=", ";", num5.ToString());
                        PrileRex.shareOCX.commandShow1.show("Message", "从机电感改为" + num5.ToString(), Color.Yellow);
                    }
                    else
                    {
                        MessageBox.Show("电感数量太多！！！！");
                        return;
                    }
                }
            }
            catch
            {
                MessageBox.Show("啊噢！\n输入有问题，请检查输入是否数字");
            }
            // Reached only when no range check returned; it is also shown after a caught parse
            // error, since the catches do not return.
            PrileRex.shareOCX.commandShow1.show("Message", "保存成功，重新打开软件后生效", Color.Yellow);
        }

        /// <summary>
        /// Writes on every toggle, independent of the save button; "1" and "0" match the test in
        /// Config_Load.
        /// </summary>
        private void checkBox_Blend_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkBox_Blend.Checked)
            {
                PrileRex.shareOCX.fileManange1.refreshObject(0, "Blend=", ";", "1");
            }
            else
            {
                PrileRex.shareOCX.fileManange1.refreshObject(0, "Blend=", ";", "0");
            }
        }

        /// <summary>
        /// Calls threeGroupFileCreate before writing Groups=, then copies the selected item's text
        /// into softConfig.groupsType so that the in-memory group matches the entry written. This
        /// also runs when Config_Load sets the initial selection.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            PrileRex.shareOCX.fileManange1.threeGroupFileCreate();
            if (softConfig.groupsType != this.comboBox1.Text.Trim())
            {
                softConfig.groupsType = this.comboBox1.Text.Trim();
            }

            PrileRex.shareOCX.fileManange1.refreshObject(0, "Groups=", ";", softConfig.groupsType.Trim());
            PrileRex.shareOCX.commandShow1.show("Message", "组别改为：" + softConfig.groupsType + "\n重新打开软件后生效", Color.Yellow);
        }

        /// <summary>
        /// Stores 1 or 0 under IsSingleLine= at index 12. Config_Load takes the check state from
        /// cameraInfo.IsSingleLine rather than from this entry, so reopening the form before a
        /// restart shows the value still in use.
        /// </summary>
        private void checkBox_IsSingleLine_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkBox_IsSingleLine.Checked)
            {
                PrileRex.shareOCX.fileManange1.refreshObject(12, "IsSingleLine=", ";", "1");
                PrileRex.shareOCX.commandShow1.show("Message", "改为单线模式，重启上位机后生效", Color.Yellow);
            }
            else
            {
                PrileRex.shareOCX.fileManange1.refreshObject(12, "IsSingleLine=", ";", "0");
                PrileRex.shareOCX.commandShow1.show("Message", "改为双线模式，重启上位机后生效", Color.Yellow);
            }
        }

        /// <summary>
        /// Writes TRUE or FALSE, the form Config_Load compares against; only the unchecked branch
        /// adds a modal message box.
        /// </summary>
        private void checkBox_threeMagMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkBox_threeMagMode.Checked)
            {
                PrileRex.shareOCX.fileManange1.refreshObject(11, "IsMagThreeBlueToothMode=", ";", "TRUE");
                PrileRex.shareOCX.commandShow1.show("Message", "改为三蓝牙模式，重启上位机后生效", Color.Yellow);
            }
            else
            {
                PrileRex.shareOCX.fileManange1.refreshObject(11, "IsMagThreeBlueToothMode=", ";", "FALSE");
                PrileRex.shareOCX.commandShow1.show("Message", "改为四蓝牙模式，重启上位机后生效", Color.Yellow);
                MessageBox.Show("四蓝牙模式通信协议依然是示波器协议，没有额外添加！");
            }
        }


    }
}

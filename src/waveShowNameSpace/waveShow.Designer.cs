namespace waveShowNameSpace
{
    partial class waveShow
    {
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_local = new System.Windows.Forms.Button();
            this.checkBox_Dot = new System.Windows.Forms.CheckBox();
            this.radioButton_Y = new System.Windows.Forms.RadioButton();
            this.radioButton_X = new System.Windows.Forms.RadioButton();
            this.radioButton_XY = new System.Windows.Forms.RadioButton();
            this.checkBox_AutoX = new System.Windows.Forms.CheckBox();
            this.checkBox_AutoY = new System.Windows.Forms.CheckBox();
            this.lDebug = new System.Windows.Forms.Label();
            this.checkBox_axis = new System.Windows.Forms.CheckBox();
            this.checkBox_Cross = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.comSpeed = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.Cyan;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(19, 111);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(51, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Clear";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.BackColor = System.Drawing.Color.Cyan;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(115, 111);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(50, 23);
            this.button2.TabIndex = 36;
            this.button2.Text = "Pause";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.button_local);
            this.panel2.Controls.Add(this.checkBox_Dot);
            this.panel2.Controls.Add(this.radioButton_Y);
            this.panel2.Controls.Add(this.radioButton_X);
            this.panel2.Controls.Add(this.radioButton_XY);
            this.panel2.Controls.Add(this.checkBox_AutoX);
            this.panel2.Controls.Add(this.checkBox_AutoY);
            this.panel2.Controls.Add(this.lDebug);
            this.panel2.Controls.Add(this.checkBox_axis);
            this.panel2.Controls.Add(this.checkBox_Cross);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Location = new System.Drawing.Point(625, 288);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(192, 144);
            this.panel2.TabIndex = 41;
            // 
            // button_local
            // 
            this.button_local.BackColor = System.Drawing.Color.Cyan;
            this.button_local.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_local.Location = new System.Drawing.Point(19, 76);
            this.button_local.Name = "button_local";
            this.button_local.Size = new System.Drawing.Size(146, 23);
            this.button_local.TabIndex = 50;
            this.button_local.Text = "导入本地数据";
            this.button_local.UseVisualStyleBackColor = false;
            this.button_local.Click += new System.EventHandler(this.button_local_Click);
            // 
            // checkBox_Dot
            // 
            this.checkBox_Dot.AutoSize = true;
            this.checkBox_Dot.ForeColor = System.Drawing.Color.Lime;
            this.checkBox_Dot.Location = new System.Drawing.Point(54, 27);
            this.checkBox_Dot.Name = "checkBox_Dot";
            this.checkBox_Dot.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Dot.TabIndex = 49;
            this.checkBox_Dot.Text = "Dots";
            this.checkBox_Dot.UseVisualStyleBackColor = true;
            // 
            // radioButton_Y
            // 
            this.radioButton_Y.AutoSize = true;
            this.radioButton_Y.ForeColor = System.Drawing.Color.Lime;
            this.radioButton_Y.Location = new System.Drawing.Point(89, 49);
            this.radioButton_Y.Name = "radioButton_Y";
            this.radioButton_Y.Size = new System.Drawing.Size(29, 16);
            this.radioButton_Y.TabIndex = 48;
            this.radioButton_Y.TabStop = true;
            this.radioButton_Y.Text = "Y";
            this.radioButton_Y.UseVisualStyleBackColor = true;
            // 
            // radioButton_X
            // 
            this.radioButton_X.AutoSize = true;
            this.radioButton_X.ForeColor = System.Drawing.Color.Lime;
            this.radioButton_X.Location = new System.Drawing.Point(54, 49);
            this.radioButton_X.Name = "radioButton_X";
            this.radioButton_X.Size = new System.Drawing.Size(29, 16);
            this.radioButton_X.TabIndex = 47;
            this.radioButton_X.TabStop = true;
            this.radioButton_X.Text = "X";
            this.radioButton_X.UseVisualStyleBackColor = true;
            // 
            // radioButton_XY
            // 
            this.radioButton_XY.AutoSize = true;
            this.radioButton_XY.Checked = true;
            this.radioButton_XY.ForeColor = System.Drawing.Color.Lime;
            this.radioButton_XY.Location = new System.Drawing.Point(7, 49);
            this.radioButton_XY.Name = "radioButton_XY";
            this.radioButton_XY.Size = new System.Drawing.Size(47, 16);
            this.radioButton_XY.TabIndex = 46;
            this.radioButton_XY.TabStop = true;
            this.radioButton_XY.Text = "缩放";
            this.radioButton_XY.UseVisualStyleBackColor = true;
            // 
            // checkBox_AutoX
            // 
            this.checkBox_AutoX.AutoSize = true;
            this.checkBox_AutoX.Checked = true;
            this.checkBox_AutoX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_AutoX.ForeColor = System.Drawing.Color.Lime;
            this.checkBox_AutoX.Location = new System.Drawing.Point(54, 7);
            this.checkBox_AutoX.Name = "checkBox_AutoX";
            this.checkBox_AutoX.Size = new System.Drawing.Size(54, 16);
            this.checkBox_AutoX.TabIndex = 44;
            this.checkBox_AutoX.Text = "AutoX";
            this.checkBox_AutoX.UseVisualStyleBackColor = true;
            // 
            // checkBox_AutoY
            // 
            this.checkBox_AutoY.AutoSize = true;
            this.checkBox_AutoY.Checked = true;
            this.checkBox_AutoY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_AutoY.ForeColor = System.Drawing.Color.Lime;
            this.checkBox_AutoY.Location = new System.Drawing.Point(111, 7);
            this.checkBox_AutoY.Name = "checkBox_AutoY";
            this.checkBox_AutoY.Size = new System.Drawing.Size(54, 16);
            this.checkBox_AutoY.TabIndex = 43;
            this.checkBox_AutoY.Text = "AutoY";
            this.checkBox_AutoY.UseVisualStyleBackColor = true;
            // 
            // lDebug
            // 
            this.lDebug.AutoSize = true;
            this.lDebug.ForeColor = System.Drawing.Color.White;
            this.lDebug.Location = new System.Drawing.Point(109, 28);
            this.lDebug.Name = "lDebug";
            this.lDebug.Size = new System.Drawing.Size(35, 12);
            this.lDebug.TabIndex = 42;
            this.lDebug.Text = "debug";
            this.lDebug.Visible = false;
            // 
            // checkBox_axis
            // 
            this.checkBox_axis.AutoSize = true;
            this.checkBox_axis.Checked = true;
            this.checkBox_axis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_axis.ForeColor = System.Drawing.Color.Lime;
            this.checkBox_axis.Location = new System.Drawing.Point(7, 27);
            this.checkBox_axis.Name = "checkBox_axis";
            this.checkBox_axis.Size = new System.Drawing.Size(48, 16);
            this.checkBox_axis.TabIndex = 41;
            this.checkBox_axis.Text = "坐标";
            this.checkBox_axis.UseVisualStyleBackColor = true;
            // 
            // checkBox_Cross
            // 
            this.checkBox_Cross.AutoSize = true;
            this.checkBox_Cross.Checked = true;
            this.checkBox_Cross.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Cross.ForeColor = System.Drawing.Color.Lime;
            this.checkBox_Cross.Location = new System.Drawing.Point(7, 7);
            this.checkBox_Cross.Name = "checkBox_Cross";
            this.checkBox_Cross.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Cross.TabIndex = 40;
            this.checkBox_Cross.Text = "十字";
            this.checkBox_Cross.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.checkBox12);
            this.groupBox1.Controls.Add(this.comSpeed);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(625, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(192, 432);
            this.groupBox1.TabIndex = 42;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ViewControlBox";
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.Checked = true;
            this.checkBox12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox12.ForeColor = System.Drawing.Color.Red;
            this.checkBox12.Location = new System.Drawing.Point(6, 260);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(114, 20);
            this.checkBox12.TabIndex = 76;
            this.checkBox12.Text = "帧率(帧/s)";
            this.checkBox12.UseVisualStyleBackColor = true;
            this.checkBox12.CheckedChanged += new System.EventHandler(this.checkBox12_CheckedChanged);
            // 
            // comSpeed
            // 
            this.comSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comSpeed.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comSpeed.ForeColor = System.Drawing.Color.Red;
            this.comSpeed.Location = new System.Drawing.Point(149, 261);
            this.comSpeed.Name = "comSpeed";
            this.comSpeed.Size = new System.Drawing.Size(40, 16);
            this.comSpeed.TabIndex = 75;
            this.comSpeed.Text = "0";
            this.comSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // waveShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "waveShow";
            this.Size = new System.Drawing.Size(820, 496);
            this.Load += new System.EventHandler(this.UserControl1_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UserControl1_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl1_MouseDown);
            this.MouseEnter += new System.EventHandler(this.waveShow_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.waveShow_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl1_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl1_MouseUp);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Button button1;
        System.Drawing.Pen pen1;
        System.Drawing.StringFormat stringFormat;
        System.Windows.Forms.CheckBox[] checkBoxs = new System.Windows.Forms.CheckBox[11] {
            new System.Windows.Forms.CheckBox(), new System.Windows.Forms.CheckBox(), new System.Windows.Forms.CheckBox(), new System.Windows.Forms.CheckBox(), new System.Windows.Forms.CheckBox(),
            new System.Windows.Forms.CheckBox(), new System.Windows.Forms.CheckBox(), new System.Windows.Forms.CheckBox(), new System.Windows.Forms.CheckBox(), new System.Windows.Forms.CheckBox(), new System.Windows.Forms.CheckBox() };
        System.Windows.Forms.Label[] labels = new System.Windows.Forms.Label[11] {
            new System.Windows.Forms.Label(), new System.Windows.Forms.Label(), new System.Windows.Forms.Label(), new System.Windows.Forms.Label(), new System.Windows.Forms.Label(),
            new System.Windows.Forms.Label(), new System.Windows.Forms.Label(), new System.Windows.Forms.Label(), new System.Windows.Forms.Label(), new System.Windows.Forms.Label(), new System.Windows.Forms.Label() };
        System.Drawing.Color[] colors = new System.Drawing.Color[11]{
            System.Drawing.Color.Red, System.Drawing.Color.Green, System.Drawing.Color.OrangeRed, System.Drawing.Color.Yellow, System.Drawing.Color.DarkOrange,
            System.Drawing.Color.HotPink, System.Drawing.Color.Lavender, System.Drawing.Color.Cyan, System.Drawing.Color.DodgerBlue, System.Drawing.Color.Blue, System.Drawing.Color.DarkMagenta };

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label comSpeed;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.CheckBox checkBox_Cross;
        private System.Windows.Forms.CheckBox checkBox_axis;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label lDebug;
        private System.Windows.Forms.CheckBox checkBox_AutoY;
        private System.Windows.Forms.CheckBox checkBox_AutoX;
        private System.Windows.Forms.RadioButton radioButton_XY;
        private System.Windows.Forms.RadioButton radioButton_Y;
        private System.Windows.Forms.RadioButton radioButton_X;
        private System.Windows.Forms.CheckBox checkBox_Dot;
        private System.Windows.Forms.Button button_local;
    }
}

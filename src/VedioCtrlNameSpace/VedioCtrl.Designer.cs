namespace VedioCtrlNameSpace
{
    partial class VedioCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VedioCtrl));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ctrlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startVedioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopVedioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.continueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsBmpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsVedioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopSaveVedioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.图像大小ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.色彩校正ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CamPic = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.VedioTimer = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_picSize = new System.Windows.Forms.TextBox();
            this.textBox_camPicSize = new System.Windows.Forms.TextBox();
            this.comboBox_lie = new System.Windows.Forms.ComboBox();
            this.comboBox_hang = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox_2Y = new System.Windows.Forms.TextBox();
            this.textBox_2x = new System.Windows.Forms.TextBox();
            this.textBox_1Y = new System.Windows.Forms.TextBox();
            this.textBox_1x = new System.Windows.Forms.TextBox();
            this.checkBox_YFlip = new System.Windows.Forms.CheckBox();
            this.checkBox_Xflip = new System.Windows.Forms.CheckBox();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CamPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctrlToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.setupToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(778, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ctrlToolStripMenuItem
            // 
            this.ctrlToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startVedioToolStripMenuItem,
            this.stopVedioToolStripMenuItem,
            this.pauseToolStripMenuItem,
            this.continueToolStripMenuItem,
            this.imgSizeToolStripMenuItem});
            this.ctrlToolStripMenuItem.Name = "ctrlToolStripMenuItem";
            this.ctrlToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.ctrlToolStripMenuItem.Text = "视频控制";
            // 
            // startVedioToolStripMenuItem
            // 
            this.startVedioToolStripMenuItem.Name = "startVedioToolStripMenuItem";
            this.startVedioToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.startVedioToolStripMenuItem.Text = "打开视频";
            this.startVedioToolStripMenuItem.Click += new System.EventHandler(this.startVedioToolStripMenuItem_Click);
            // 
            // stopVedioToolStripMenuItem
            // 
            this.stopVedioToolStripMenuItem.Name = "stopVedioToolStripMenuItem";
            this.stopVedioToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.stopVedioToolStripMenuItem.Text = "关闭视频";
            this.stopVedioToolStripMenuItem.Click += new System.EventHandler(this.stopVedioToolStripMenuItem_Click);
            // 
            // pauseToolStripMenuItem
            // 
            this.pauseToolStripMenuItem.Name = "pauseToolStripMenuItem";
            this.pauseToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.pauseToolStripMenuItem.Text = "暂停";
            this.pauseToolStripMenuItem.Click += new System.EventHandler(this.pauseToolStripMenuItem_Click);
            // 
            // continueToolStripMenuItem
            // 
            this.continueToolStripMenuItem.Name = "continueToolStripMenuItem";
            this.continueToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.continueToolStripMenuItem.Text = "继续";
            // 
            // imgSizeToolStripMenuItem
            // 
            this.imgSizeToolStripMenuItem.Name = "imgSizeToolStripMenuItem";
            this.imgSizeToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.imgSizeToolStripMenuItem.Text = "img size";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveAsBmpToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.saveAsVedioToolStripMenuItem,
            this.stopSaveVedioToolStripMenuItem});
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.saveToolStripMenuItem.Text = "保存";
            // 
            // saveAsBmpToolStripMenuItem
            // 
            this.saveAsBmpToolStripMenuItem.Name = "saveAsBmpToolStripMenuItem";
            this.saveAsBmpToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.saveAsBmpToolStripMenuItem.Text = "开始保存为BMP";
            this.saveAsBmpToolStripMenuItem.Click += new System.EventHandler(this.saveAsBmpToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.stopToolStripMenuItem.Text = "结束保存为BMP";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // saveAsVedioToolStripMenuItem
            // 
            this.saveAsVedioToolStripMenuItem.Name = "saveAsVedioToolStripMenuItem";
            this.saveAsVedioToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.saveAsVedioToolStripMenuItem.Text = "开始保存为AVI视频";
            this.saveAsVedioToolStripMenuItem.Click += new System.EventHandler(this.saveAsVedioToolStripMenuItem_Click);
            // 
            // stopSaveVedioToolStripMenuItem
            // 
            this.stopSaveVedioToolStripMenuItem.Name = "stopSaveVedioToolStripMenuItem";
            this.stopSaveVedioToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.stopSaveVedioToolStripMenuItem.Text = "结束保存为AVI视频";
            this.stopSaveVedioToolStripMenuItem.Click += new System.EventHandler(this.stopSaveVedioToolStripMenuItem_Click);
            // 
            // setupToolStripMenuItem
            // 
            this.setupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.图像大小ToolStripMenuItem,
            this.色彩校正ToolStripMenuItem});
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            this.setupToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.setupToolStripMenuItem.Text = "视频设置";
            // 
            // 图像大小ToolStripMenuItem
            // 
            this.图像大小ToolStripMenuItem.Name = "图像大小ToolStripMenuItem";
            this.图像大小ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.图像大小ToolStripMenuItem.Text = "图像大小";
            this.图像大小ToolStripMenuItem.Click += new System.EventHandler(this.图像大小ToolStripMenuItem_Click);
            // 
            // 色彩校正ToolStripMenuItem
            // 
            this.色彩校正ToolStripMenuItem.Name = "色彩校正ToolStripMenuItem";
            this.色彩校正ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.色彩校正ToolStripMenuItem.Text = "色彩校正";
            this.色彩校正ToolStripMenuItem.Click += new System.EventHandler(this.色彩校正ToolStripMenuItem_Click);
            // 
            // CamPic
            // 
            this.CamPic.BackColor = System.Drawing.Color.Lime;
            this.CamPic.Location = new System.Drawing.Point(379, 27);
            this.CamPic.Name = "CamPic";
            this.CamPic.Size = new System.Drawing.Size(397, 319);
            this.CamPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.CamPic.TabIndex = 1;
            this.CamPic.TabStop = false;
            this.CamPic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CamPic_MouseMove);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Silver;
            this.pictureBox1.Location = new System.Drawing.Point(0, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(376, 319);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // VedioTimer
            // 
            this.VedioTimer.Interval = 50;
            this.VedioTimer.Tick += new System.EventHandler(this.VedioTimer_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(607, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "图像坐标=0,0";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.textBox_picSize);
            this.panel1.Controls.Add(this.textBox_camPicSize);
            this.panel1.Controls.Add(this.comboBox_lie);
            this.panel1.Controls.Add(this.comboBox_hang);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.textBox_2Y);
            this.panel1.Controls.Add(this.textBox_2x);
            this.panel1.Controls.Add(this.textBox_1Y);
            this.panel1.Controls.Add(this.textBox_1x);
            this.panel1.Controls.Add(this.checkBox_YFlip);
            this.panel1.Controls.Add(this.checkBox_Xflip);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 347);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(776, 105);
            this.panel1.TabIndex = 4;
            // 
            // textBox_picSize
            // 
            this.textBox_picSize.Location = new System.Drawing.Point(460, 15);
            this.textBox_picSize.Name = "textBox_picSize";
            this.textBox_picSize.ReadOnly = true;
            this.textBox_picSize.Size = new System.Drawing.Size(120, 21);
            this.textBox_picSize.TabIndex = 17;
            // 
            // textBox_camPicSize
            // 
            this.textBox_camPicSize.Location = new System.Drawing.Point(460, 44);
            this.textBox_camPicSize.Name = "textBox_camPicSize";
            this.textBox_camPicSize.ReadOnly = true;
            this.textBox_camPicSize.Size = new System.Drawing.Size(120, 21);
            this.textBox_camPicSize.TabIndex = 16;
            // 
            // comboBox_lie
            // 
            this.comboBox_lie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_lie.FormattingEnabled = true;
            this.comboBox_lie.Items.AddRange(new object[] {
            "不隔列采集",
            "隔1列采集",
            "隔2列采集",
            "隔3列采集",
            "隔4列采集",
            "隔5列采集"});
            this.comboBox_lie.Location = new System.Drawing.Point(276, 47);
            this.comboBox_lie.Name = "comboBox_lie";
            this.comboBox_lie.Size = new System.Drawing.Size(95, 20);
            this.comboBox_lie.TabIndex = 15;
            // 
            // comboBox_hang
            // 
            this.comboBox_hang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_hang.FormattingEnabled = true;
            this.comboBox_hang.Items.AddRange(new object[] {
            "不隔行采集",
            "隔1行采集",
            "隔2行采集",
            "隔3行采集",
            "隔4行采集",
            "隔5行采集"});
            this.comboBox_hang.Location = new System.Drawing.Point(276, 15);
            this.comboBox_hang.Name = "comboBox_hang";
            this.comboBox_hang.Size = new System.Drawing.Size(95, 20);
            this.comboBox_hang.TabIndex = 14;
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(609, 58);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(159, 40);
            this.button2.TabIndex = 13;
            this.button2.Text = "打开储存文件夹";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "右下角";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "左上角";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(173, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(79, 53);
            this.button1.TabIndex = 10;
            this.button1.Text = "截图区域选择";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox_2Y
            // 
            this.textBox_2Y.Location = new System.Drawing.Point(111, 45);
            this.textBox_2Y.Name = "textBox_2Y";
            this.textBox_2Y.Size = new System.Drawing.Size(50, 21);
            this.textBox_2Y.TabIndex = 9;
            // 
            // textBox_2x
            // 
            this.textBox_2x.Location = new System.Drawing.Point(47, 45);
            this.textBox_2x.Name = "textBox_2x";
            this.textBox_2x.Size = new System.Drawing.Size(50, 21);
            this.textBox_2x.TabIndex = 8;
            // 
            // textBox_1Y
            // 
            this.textBox_1Y.Location = new System.Drawing.Point(111, 12);
            this.textBox_1Y.Name = "textBox_1Y";
            this.textBox_1Y.Size = new System.Drawing.Size(50, 21);
            this.textBox_1Y.TabIndex = 7;
            // 
            // textBox_1x
            // 
            this.textBox_1x.Location = new System.Drawing.Point(47, 12);
            this.textBox_1x.Name = "textBox_1x";
            this.textBox_1x.Size = new System.Drawing.Size(50, 21);
            this.textBox_1x.TabIndex = 6;
            // 
            // checkBox_YFlip
            // 
            this.checkBox_YFlip.AutoSize = true;
            this.checkBox_YFlip.Location = new System.Drawing.Point(389, 51);
            this.checkBox_YFlip.Name = "checkBox_YFlip";
            this.checkBox_YFlip.Size = new System.Drawing.Size(54, 16);
            this.checkBox_YFlip.TabIndex = 5;
            this.checkBox_YFlip.Text = "Y翻转";
            this.checkBox_YFlip.UseVisualStyleBackColor = true;
            // 
            // checkBox_Xflip
            // 
            this.checkBox_Xflip.AutoSize = true;
            this.checkBox_Xflip.Location = new System.Drawing.Point(389, 19);
            this.checkBox_Xflip.Name = "checkBox_Xflip";
            this.checkBox_Xflip.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Xflip.TabIndex = 4;
            this.checkBox_Xflip.Text = "X翻转";
            this.checkBox_Xflip.UseVisualStyleBackColor = true;
            // 
            // VedioCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 453);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.CamPic);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "VedioCtrl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PrileRex视频终端";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VedioCtrl_FormClosed);
            this.Load += new System.EventHandler(this.VedioCtrl_Load);
            this.SizeChanged += new System.EventHandler(this.VedioCtrl_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CamPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ctrlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startVedioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopVedioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pauseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem continueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsBmpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsVedioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopSaveVedioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imgSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 图像大小ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 色彩校正ToolStripMenuItem;
        private System.Windows.Forms.PictureBox CamPic;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer VedioTimer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox_YFlip;
        private System.Windows.Forms.CheckBox checkBox_Xflip;
        private System.Windows.Forms.TextBox textBox_1Y;
        private System.Windows.Forms.TextBox textBox_1x;
        private System.Windows.Forms.TextBox textBox_2Y;
        private System.Windows.Forms.TextBox textBox_2x;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ComboBox comboBox_lie;
        private System.Windows.Forms.ComboBox comboBox_hang;
        private System.Windows.Forms.TextBox textBox_camPicSize;
        private System.Windows.Forms.TextBox textBox_picSize;
    }
}

namespace CameraNameSpace
{
    partial class Camera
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Camera));
            this.button_Vedio = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.button_img = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.button_play = new System.Windows.Forms.Button();
            this.timer_localImg = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_uartState = new System.Windows.Forms.Label();
            this.checkBox_autoThr = new System.Windows.Forms.CheckBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBox_saveImg = new System.Windows.Forms.CheckBox();
            this.comboBox_bigMode = new System.Windows.Forms.ComboBox();
            this.comboBox_mode = new System.Windows.Forms.ComboBox();
            this.textBox_Thr = new System.Windows.Forms.TextBox();
            this.label_Thr = new System.Windows.Forms.Label();
            this.panel_replay = new System.Windows.Forms.Panel();
            this.timer_imgCtrl = new System.Windows.Forms.Timer(this.components);
            this.timer_roadCtrl = new System.Windows.Forms.Timer(this.components);
            this.panel_adjustThr = new System.Windows.Forms.Panel();
            this.trackBar_thr = new System.Windows.Forms.TrackBar();
            this.label_pictureBox1 = new System.Windows.Forms.Label();
            this.label_picture2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel_replay.SuspendLayout();
            this.panel_adjustThr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_thr)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Vedio
            // 
            this.button_Vedio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Vedio.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Vedio.Location = new System.Drawing.Point(272, 385);
            this.button_Vedio.Name = "button_Vedio";
            this.button_Vedio.Size = new System.Drawing.Size(64, 73);
            this.button_Vedio.TabIndex = 0;
            this.button_Vedio.Text = "视频采集";
            this.button_Vedio.UseVisualStyleBackColor = true;
            this.button_Vedio.Click += new System.EventHandler(this.button1_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.listView1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.Location = new System.Drawing.Point(1, 8);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(100, 190);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.SmallIcon;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            // 
            // button_img
            // 
            this.button_img.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_img.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_img.Location = new System.Drawing.Point(53, 225);
            this.button_img.Name = "button_img";
            this.button_img.Size = new System.Drawing.Size(48, 36);
            this.button_img.TabIndex = 2;
            this.button_img.Text = "打开图像";
            this.button_img.UseVisualStyleBackColor = true;
            this.button_img.Click += new System.EventHandler(this.button_img_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.Lime;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(451, 184);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(0, 188);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(336, 190);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseMove);
            // 
            // button_play
            // 
            this.button_play.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_play.Location = new System.Drawing.Point(0, 218);
            this.button_play.Name = "button_play";
            this.button_play.Size = new System.Drawing.Size(47, 36);
            this.button_play.TabIndex = 6;
            this.button_play.Text = "播放";
            this.button_play.UseVisualStyleBackColor = true;
            this.button_play.Click += new System.EventHandler(this.button_play_Click);
            // 
            // timer_localImg
            // 
            this.timer_localImg.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(3, 199);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "当前图像";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label_uartState);
            this.panel1.Controls.Add(this.checkBox_autoThr);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.checkBox_saveImg);
            this.panel1.Controls.Add(this.comboBox_bigMode);
            this.panel1.Controls.Add(this.comboBox_mode);
            this.panel1.Controls.Add(this.textBox_Thr);
            this.panel1.Controls.Add(this.label_Thr);
            this.panel1.Location = new System.Drawing.Point(2, 385);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(264, 73);
            this.panel1.TabIndex = 8;
            // 
            // label_uartState
            // 
            this.label_uartState.AutoSize = true;
            this.label_uartState.Location = new System.Drawing.Point(214, 54);
            this.label_uartState.Name = "label_uartState";
            this.label_uartState.Size = new System.Drawing.Size(29, 12);
            this.label_uartState.TabIndex = 13;
            this.label_uartState.Text = "Idle";
            // 
            // checkBox_autoThr
            // 
            this.checkBox_autoThr.AutoSize = true;
            this.checkBox_autoThr.Checked = true;
            this.checkBox_autoThr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_autoThr.Location = new System.Drawing.Point(183, 4);
            this.checkBox_autoThr.Name = "checkBox_autoThr";
            this.checkBox_autoThr.Size = new System.Drawing.Size(72, 16);
            this.checkBox_autoThr.TabIndex = 12;
            this.checkBox_autoThr.Text = "自动阈值";
            this.checkBox_autoThr.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(3, 54);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(205, 14);
            this.progressBar1.TabIndex = 8;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(183, 24);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(72, 27);
            this.button1.TabIndex = 7;
            this.button1.Text = "ImgFolder";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // checkBox_saveImg
            // 
            this.checkBox_saveImg.AutoSize = true;
            this.checkBox_saveImg.Location = new System.Drawing.Point(105, 4);
            this.checkBox_saveImg.Name = "checkBox_saveImg";
            this.checkBox_saveImg.Size = new System.Drawing.Size(72, 16);
            this.checkBox_saveImg.TabIndex = 6;
            this.checkBox_saveImg.Text = "保存图像";
            this.checkBox_saveImg.UseVisualStyleBackColor = true;
            this.checkBox_saveImg.CheckedChanged += new System.EventHandler(this.checkBox_saveImg_CheckedChanged);
            // 
            // comboBox_bigMode
            // 
            this.comboBox_bigMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_bigMode.FormattingEnabled = true;
            this.comboBox_bigMode.Items.AddRange(new object[] {
            "串口图像",
            "串口赛道",
            "图像重播"});
            this.comboBox_bigMode.Location = new System.Drawing.Point(3, 3);
            this.comboBox_bigMode.Name = "comboBox_bigMode";
            this.comboBox_bigMode.Size = new System.Drawing.Size(96, 20);
            this.comboBox_bigMode.TabIndex = 5;
            this.comboBox_bigMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_bigMode_SelectedIndexChanged);
            // 
            // comboBox_mode
            // 
            this.comboBox_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_mode.FormattingEnabled = true;
            this.comboBox_mode.Items.AddRange(new object[] {
            "手动阈值",
            "MCU 阈值",
            "直方图"});
            this.comboBox_mode.Location = new System.Drawing.Point(3, 28);
            this.comboBox_mode.Name = "comboBox_mode";
            this.comboBox_mode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_mode.TabIndex = 4;
            this.comboBox_mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_mode_SelectedIndexChanged);
            // 
            // textBox_Thr
            // 
            this.textBox_Thr.Location = new System.Drawing.Point(112, 28);
            this.textBox_Thr.Name = "textBox_Thr";
            this.textBox_Thr.Size = new System.Drawing.Size(54, 21);
            this.textBox_Thr.TabIndex = 3;
            this.textBox_Thr.Text = "128";
            // 
            // label_Thr
            // 
            this.label_Thr.AutoSize = true;
            this.label_Thr.Location = new System.Drawing.Point(77, 32);
            this.label_Thr.Name = "label_Thr";
            this.label_Thr.Size = new System.Drawing.Size(29, 12);
            this.label_Thr.TabIndex = 2;
            this.label_Thr.Text = "阈值";
            // 
            // panel_replay
            // 
            this.panel_replay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_replay.Controls.Add(this.button_play);
            this.panel_replay.Controls.Add(this.listView1);
            this.panel_replay.Controls.Add(this.label1);
            this.panel_replay.Controls.Add(this.button_img);
            this.panel_replay.Location = new System.Drawing.Point(342, 188);
            this.panel_replay.Name = "panel_replay";
            this.panel_replay.Size = new System.Drawing.Size(106, 264);
            this.panel_replay.TabIndex = 9;
            this.panel_replay.Visible = false;
            // 
            // timer_imgCtrl
            // 
            this.timer_imgCtrl.Tick += new System.EventHandler(this.timer_imgCtrl_Tick);
            // 
            // timer_roadCtrl
            // 
            this.timer_roadCtrl.Interval = 50;
            this.timer_roadCtrl.Tick += new System.EventHandler(this.timer_roadCtrl_Tick);
            // 
            // panel_adjustThr
            // 
            this.panel_adjustThr.BackColor = System.Drawing.Color.White;
            this.panel_adjustThr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_adjustThr.Controls.Add(this.trackBar_thr);
            this.panel_adjustThr.Location = new System.Drawing.Point(232, 186);
            this.panel_adjustThr.Name = "panel_adjustThr";
            this.panel_adjustThr.Size = new System.Drawing.Size(106, 192);
            this.panel_adjustThr.TabIndex = 10;
            this.panel_adjustThr.Visible = false;
            // 
            // trackBar_thr
            // 
            this.trackBar_thr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.trackBar_thr.LargeChange = 1;
            this.trackBar_thr.Location = new System.Drawing.Point(3, 3);
            this.trackBar_thr.Maximum = 255;
            this.trackBar_thr.Name = "trackBar_thr";
            this.trackBar_thr.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar_thr.Size = new System.Drawing.Size(45, 184);
            this.trackBar_thr.TabIndex = 11;
            this.trackBar_thr.ValueChanged += new System.EventHandler(this.trackBar_thr_ValueChanged);
            // 
            // label_pictureBox1
            // 
            this.label_pictureBox1.AutoSize = true;
            this.label_pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_pictureBox1.Location = new System.Drawing.Point(4, 9);
            this.label_pictureBox1.Name = "label_pictureBox1";
            this.label_pictureBox1.Size = new System.Drawing.Size(59, 12);
            this.label_pictureBox1.TabIndex = 11;
            this.label_pictureBox1.Text = "(0,0)=255";
            // 
            // label_picture2
            // 
            this.label_picture2.AutoSize = true;
            this.label_picture2.Location = new System.Drawing.Point(19, 211);
            this.label_picture2.Name = "label_picture2";
            this.label_picture2.Size = new System.Drawing.Size(59, 12);
            this.label_picture2.TabIndex = 12;
            this.label_picture2.Text = "(0,0)=255";
            // 
            // Camera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.Controls.Add(this.label_picture2);
            this.Controls.Add(this.label_pictureBox1);
            this.Controls.Add(this.panel_adjustThr);
            this.Controls.Add(this.panel_replay);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button_Vedio);
            this.Name = "Camera";
            this.Size = new System.Drawing.Size(451, 458);
            this.Load += new System.EventHandler(this.Camera_Load);
            this.SizeChanged += new System.EventHandler(this.Camera_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_replay.ResumeLayout(false);
            this.panel_replay.PerformLayout();
            this.panel_adjustThr.ResumeLayout(false);
            this.panel_adjustThr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_thr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button button_Vedio;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button button_img;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button button_play;
        private System.Windows.Forms.Timer timer_localImg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox_Thr;
        private System.Windows.Forms.Label label_Thr;
        private System.Windows.Forms.ComboBox comboBox_mode;
        private System.Windows.Forms.ComboBox comboBox_bigMode;
        private System.Windows.Forms.Panel panel_replay;
        private System.Windows.Forms.Timer timer_imgCtrl;
        private System.Windows.Forms.Timer timer_roadCtrl;
        private System.Windows.Forms.Panel panel_adjustThr;
        private System.Windows.Forms.TrackBar trackBar_thr;
        private System.Windows.Forms.Label label_pictureBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox checkBox_saveImg;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label_picture2;
        private System.Windows.Forms.CheckBox checkBox_autoThr;
        private System.Windows.Forms.Label label_uartState;
    }
}

namespace ccdSensorNameSpace
{
    partial class ccdSensor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ccdSensor));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton_MCUThr = new System.Windows.Forms.RadioButton();
            this.radioButton_Input = new System.Windows.Forms.RadioButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label_grayExtreme = new System.Windows.Forms.Label();
            this.label_location = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.grayShow = new System.Windows.Forms.PictureBox();
            this.binaryShow = new System.Windows.Forms.PictureBox();
            this.pictureBox_gray = new System.Windows.Forms.PictureBox();
            this.pictureBox_binary = new System.Windows.Forms.PictureBox();
            this.textBox_ccdLines = new System.Windows.Forms.TextBox();
            this.label_ccdLines = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grayShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binaryShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_binary)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(18, 172);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 14);
            this.label2.TabIndex = 7;
            this.label2.Text = "二值化图像显示";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(16, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "灰度像素显示";
            // 
            // radioButton_MCUThr
            // 
            this.radioButton_MCUThr.AutoSize = true;
            this.radioButton_MCUThr.Checked = true;
            this.radioButton_MCUThr.Location = new System.Drawing.Point(18, 304);
            this.radioButton_MCUThr.Name = "radioButton_MCUThr";
            this.radioButton_MCUThr.Size = new System.Drawing.Size(89, 16);
            this.radioButton_MCUThr.TabIndex = 9;
            this.radioButton_MCUThr.TabStop = true;
            this.radioButton_MCUThr.Text = "使用MCU阈值";
            this.radioButton_MCUThr.UseVisualStyleBackColor = true;
            this.radioButton_MCUThr.CheckedChanged += new System.EventHandler(this.radioButton_MCUThr_CheckedChanged);
            // 
            // radioButton_Input
            // 
            this.radioButton_Input.AutoSize = true;
            this.radioButton_Input.Location = new System.Drawing.Point(120, 303);
            this.radioButton_Input.Name = "radioButton_Input";
            this.radioButton_Input.Size = new System.Drawing.Size(71, 16);
            this.radioButton_Input.TabIndex = 10;
            this.radioButton_Input.TabStop = true;
            this.radioButton_Input.Text = "输入阈值";
            this.radioButton_Input.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(197, 298);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(46, 21);
            this.textBox1.TabIndex = 11;
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
            // 
            // label_grayExtreme
            // 
            this.label_grayExtreme.AutoSize = true;
            this.label_grayExtreme.Location = new System.Drawing.Point(118, 38);
            this.label_grayExtreme.Name = "label_grayExtreme";
            this.label_grayExtreme.Size = new System.Drawing.Size(125, 12);
            this.label_grayExtreme.TabIndex = 12;
            this.label_grayExtreme.Text = "最小最大灰度=255,255";
            // 
            // label_location
            // 
            this.label_location.AutoSize = true;
            this.label_location.Location = new System.Drawing.Point(248, 38);
            this.label_location.Name = "label_location";
            this.label_location.Size = new System.Drawing.Size(53, 12);
            this.label_location.TabIndex = 13;
            this.label_location.Text = "坐标=0,0";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(334, 300);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(72, 16);
            this.checkBox1.TabIndex = 14;
            this.checkBox1.Text = "曲线试图";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // grayShow
            // 
            this.grayShow.BackColor = System.Drawing.Color.Silver;
            this.grayShow.Location = new System.Drawing.Point(18, 57);
            this.grayShow.Name = "grayShow";
            this.grayShow.Size = new System.Drawing.Size(371, 23);
            this.grayShow.TabIndex = 15;
            this.grayShow.TabStop = false;
            this.grayShow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grayShow_MouseMove_1);
            // 
            // binaryShow
            // 
            this.binaryShow.Location = new System.Drawing.Point(18, 192);
            this.binaryShow.Name = "binaryShow";
            this.binaryShow.Size = new System.Drawing.Size(369, 18);
            this.binaryShow.TabIndex = 16;
            this.binaryShow.TabStop = false;
            // 
            // pictureBox_gray
            // 
            this.pictureBox_gray.BackColor = System.Drawing.Color.White;
            this.pictureBox_gray.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_gray.Image")));
            this.pictureBox_gray.Location = new System.Drawing.Point(20, 86);
            this.pictureBox_gray.Name = "pictureBox_gray";
            this.pictureBox_gray.Size = new System.Drawing.Size(369, 78);
            this.pictureBox_gray.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_gray.TabIndex = 17;
            this.pictureBox_gray.TabStop = false;
            this.pictureBox_gray.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_gray_MouseMove);
            // 
            // pictureBox_binary
            // 
            this.pictureBox_binary.BackColor = System.Drawing.Color.White;
            this.pictureBox_binary.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_binary.Image")));
            this.pictureBox_binary.Location = new System.Drawing.Point(18, 216);
            this.pictureBox_binary.Name = "pictureBox_binary";
            this.pictureBox_binary.Size = new System.Drawing.Size(367, 62);
            this.pictureBox_binary.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_binary.TabIndex = 18;
            this.pictureBox_binary.TabStop = false;
            this.pictureBox_binary.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_binary_MouseMove);
            // 
            // textBox_ccdLines
            // 
            this.textBox_ccdLines.Location = new System.Drawing.Point(265, 298);
            this.textBox_ccdLines.Name = "textBox_ccdLines";
            this.textBox_ccdLines.Size = new System.Drawing.Size(46, 21);
            this.textBox_ccdLines.TabIndex = 19;
            this.textBox_ccdLines.Enter += new System.EventHandler(this.textBox_ccdLines_Enter);
            this.textBox_ccdLines.Leave += new System.EventHandler(this.textBox_ccdLines_Leave);
            // 
            // label_ccdLines
            // 
            this.label_ccdLines.AutoSize = true;
            this.label_ccdLines.Location = new System.Drawing.Point(218, 285);
            this.label_ccdLines.Name = "label_ccdLines";
            this.label_ccdLines.Size = new System.Drawing.Size(53, 12);
            this.label_ccdLines.TabIndex = 20;
            this.label_ccdLines.Text = "图像高度";
            // 
            // ccdSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.ForestGreen;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label_ccdLines);
            this.Controls.Add(this.textBox_ccdLines);
            this.Controls.Add(this.pictureBox_binary);
            this.Controls.Add(this.pictureBox_gray);
            this.Controls.Add(this.binaryShow);
            this.Controls.Add(this.grayShow);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label_location);
            this.Controls.Add(this.label_grayExtreme);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.radioButton_Input);
            this.Controls.Add(this.radioButton_MCUThr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "ccdSensor";
            this.Size = new System.Drawing.Size(409, 333);
            this.Load += new System.EventHandler(this.ccdSensor_Load);
            this.SizeChanged += new System.EventHandler(this.ccdSensor_SizeChanged);
            this.DoubleClick += new System.EventHandler(this.ccdSensor_DoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.grayShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binaryShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_gray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_binary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButton_MCUThr;
        private System.Windows.Forms.RadioButton radioButton_Input;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label_grayExtreme;
        private System.Windows.Forms.Label label_location;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.PictureBox grayShow;
        private System.Windows.Forms.PictureBox binaryShow;
        private System.Windows.Forms.PictureBox pictureBox_gray;
        private System.Windows.Forms.PictureBox pictureBox_binary;
        private System.Windows.Forms.TextBox textBox_ccdLines;
        private System.Windows.Forms.Label label_ccdLines;
    }
}

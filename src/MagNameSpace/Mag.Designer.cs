namespace MagNameSpace
{
    partial class Mag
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mag));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button_sim = new System.Windows.Forms.Button();
            this.button_doubleMag = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox_Width = new System.Windows.Forms.TextBox();
            this.textBoxHeight = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.button_changeMode1 = new System.Windows.Forms.Button();
            this.textBox_width1 = new System.Windows.Forms.TextBox();
            this.textBox_height1 = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 109;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(485, 225);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.button_sim);
            this.tabPage1.Controls.Add(this.button_doubleMag);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.textBox_Width);
            this.tabPage1.Controls.Add(this.textBoxHeight);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(477, 200);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "电磁主车(main)";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // button_sim
            // 
            this.button_sim.Location = new System.Drawing.Point(385, 178);
            this.button_sim.Name = "button_sim";
            this.button_sim.Size = new System.Drawing.Size(69, 20);
            this.button_sim.TabIndex = 10;
            this.button_sim.Text = "开始仿真";
            this.button_sim.UseVisualStyleBackColor = true;
            this.button_sim.Click += new System.EventHandler(this.button_sim_Click);
            // 
            // button_doubleMag
            // 
            this.button_doubleMag.Location = new System.Drawing.Point(291, 178);
            this.button_doubleMag.Name = "button_doubleMag";
            this.button_doubleMag.Size = new System.Drawing.Size(88, 22);
            this.button_doubleMag.TabIndex = 9;
            this.button_doubleMag.Text = "四蓝牙双电磁";
            this.button_doubleMag.UseVisualStyleBackColor = true;
            this.button_doubleMag.Click += new System.EventHandler(this.button_doubleMag_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.DarkGreen;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(477, 173);
            this.panel1.TabIndex = 3;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.Location = new System.Drawing.Point(6, 179);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "电感矩阵(W*H)";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(224, 178);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(61, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "修改模型";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox_Width
            // 
            this.textBox_Width.Location = new System.Drawing.Point(138, 177);
            this.textBox_Width.Name = "textBox_Width";
            this.textBox_Width.Size = new System.Drawing.Size(37, 21);
            this.textBox_Width.TabIndex = 6;
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.Location = new System.Drawing.Point(181, 177);
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.Size = new System.Drawing.Size(37, 21);
            this.textBoxHeight.TabIndex = 7;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.button_changeMode1);
            this.tabPage2.Controls.Add(this.textBox_width1);
            this.tabPage2.Controls.Add(this.textBox_height1);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(477, 200);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "电磁从车(slave)";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F);
            this.label2.Location = new System.Drawing.Point(10, 178);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 16);
            this.label2.TabIndex = 9;
            this.label2.Text = "电感矩阵(W*H)";
            // 
            // button_changeMode1
            // 
            this.button_changeMode1.Location = new System.Drawing.Point(258, 175);
            this.button_changeMode1.Name = "button_changeMode1";
            this.button_changeMode1.Size = new System.Drawing.Size(61, 23);
            this.button_changeMode1.TabIndex = 12;
            this.button_changeMode1.Text = "修改模型";
            this.button_changeMode1.UseVisualStyleBackColor = true;
            this.button_changeMode1.Click += new System.EventHandler(this.button_changeMode1_Click);
            // 
            // textBox_width1
            // 
            this.textBox_width1.Location = new System.Drawing.Point(148, 176);
            this.textBox_width1.Name = "textBox_width1";
            this.textBox_width1.Size = new System.Drawing.Size(37, 21);
            this.textBox_width1.TabIndex = 10;
            // 
            // textBox_height1
            // 
            this.textBox_height1.Location = new System.Drawing.Point(191, 176);
            this.textBox_height1.Name = "textBox_height1";
            this.textBox_height1.Size = new System.Drawing.Size(37, 21);
            this.textBox_height1.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.DarkGreen;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Location = new System.Drawing.Point(-4, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(483, 173);
            this.panel2.TabIndex = 4;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // button3
            // 
            this.button3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button3.BackgroundImage")));
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button3.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("宋体", 10F);
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(252, 231);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(195, 52);
            this.button3.TabIndex = 6;
            this.button3.Text = "PrileRex电子变态B车电机 150A电流MOS管驱动";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button3.MouseEnter += new System.EventHandler(this.button3_MouseEnter);
            this.button3.MouseLeave += new System.EventHandler(this.button3_MouseLeave);
            // 
            // button2
            // 
            this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("宋体", 10F);
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(13, 231);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(209, 52);
            this.button2.TabIndex = 7;
            this.button2.Text = "购买PrileRex双电磁解决方案，新型超声波，蓝牙通信";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.MouseEnter += new System.EventHandler(this.button3_MouseEnter);
            this.button2.MouseLeave += new System.EventHandler(this.button3_MouseLeave);
            // 
            // button4
            // 
            this.button4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button4.BackgroundImage")));
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button4.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("宋体", 10F);
            this.button4.ForeColor = System.Drawing.Color.White;
            this.button4.Location = new System.Drawing.Point(13, 289);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(209, 49);
            this.button4.TabIndex = 8;
            this.button4.Text = "零稳漂20kHz赛道电源 内嵌恒流源 仿真比赛现场";
            this.button4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button4.MouseEnter += new System.EventHandler(this.button3_MouseEnter);
            this.button4.MouseLeave += new System.EventHandler(this.button3_MouseLeave);
            // 
            // button5
            // 
            this.button5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button5.BackgroundImage")));
            this.button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button5.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Font = new System.Drawing.Font("宋体", 10F);
            this.button5.ForeColor = System.Drawing.Color.White;
            this.button5.Location = new System.Drawing.Point(252, 289);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(195, 49);
            this.button5.TabIndex = 9;
            this.button5.Text = "迷你256线/512线编码器，齿轮、支架尽在PrileRex";
            this.button5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.button5.MouseEnter += new System.EventHandler(this.button3_MouseEnter);
            this.button5.MouseLeave += new System.EventHandler(this.button3_MouseLeave);
            // 
            // timer2
            // 
            this.timer2.Interval = 57;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // Mag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.tabControl1);
            this.Name = "Mag";
            this.Size = new System.Drawing.Size(485, 342);
            this.Load += new System.EventHandler(this.Mag_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox_Width;
        private System.Windows.Forms.TextBox textBoxHeight;
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button button_doubleMag;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_changeMode1;
        private System.Windows.Forms.TextBox textBox_width1;
        private System.Windows.Forms.TextBox textBox_height1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button button_sim;
    }
}

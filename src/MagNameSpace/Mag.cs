/*
 * Shows two grids of inductor sensors, one on each tab, colours each enabled sensor from incoming
 * readings, and saves the grid sizes and per-cell enable flags through key-value
 * getObject/refreshObject calls. Mag_Load reads the inductor counts for each side. The public
 * reAdustCompoments then lays out the controls, reads the grid sizes, builds MagGroup.inductors
 * and MagGroup.inductors1 and starts timer1; timer1 and the paint handlers all read those grids.
 * On each timer1 tick the code saves the cell flags if they are marked dirty, then feeds readings
 * to the enabled cells in row-major order. The paint handlers number the enabled cells in that
 * same order, so the label with index k shows data slot k. timer2 can feed a sine test signal, and
 * the lower buttons open web pages or start a second copy of the program.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MagNameSpace
{
    public partial class Mag : UserControl
    {
        /// <summary>
        /// Caps how many enabled cells per grid take values from MagData/MagData1, and how many
        /// slots timer2 fills.
        /// </summary>
        private const short MAX_MAG_NUM = 50;   //电感组成的总数
        /// <summary>
        /// Hover images for the four link buttons: b1 is the normal background and b2 the hovered
        /// one. Both are loaded in Mag_Load.
        /// </summary>
        private System.Drawing.Image b1, b2;    //背景图片

        /// <summary>
        /// Gaps between cells of the main grid, set in reAdustCompoments. panel1_Paint reuses them
        /// to place the guide lines, labels and sensor controls, so the two methods must use the
        /// same formula.
        /// </summary>
        private int columnSpace;   //列间距
        private int lineSpace;     //行间距

        /// <summary>
        /// The same gaps for the slave grid, which panel2_Paint reuses.
        /// </summary>
        private int columnSpace1;   //列间距
        private int lineSpace1;     //行间距

        /// <summary>
        /// Phase of the sine test signal in radians. timer2_Tick advances it by 0.2 per tick and
        /// never resets it, so stopping and restarting the simulation resumes where it left off.
        /// </summary>
        private double c = 0;

        public Mag()
        {
            // Builds the designer controls only. The inductor grids do not exist until
            // reAdustCompoments runs.
            InitializeComponent();
        }
        /// <summary>
        /// 显示命令集
        /// </summary>
        private void showCmd(string str)
        {
        }
       
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void Mag_Load(object sender, EventArgs e)
        {
            //***********************************是Master还是Slave***********************************
            if (ConfigNameSpace.softConfig.IsMeMain == true)
            {
                // The master/slave choice sets the first tab's title. Only a master may launch the
                // double-inductor mode.
                tabControl1.TabPages[0].Text = "电磁主车(main)";
                button_doubleMag.Enabled = true;
            }
            else
            {
                tabControl1.TabPages[0].Text = "电磁从车(slave)";
                button_doubleMag.Enabled = false;
            }
            //***********************************是Master还是Slave***********************************
            //如果是双车屏按键失能，同时
            if (ConfigNameSpace.softConfig.IsMag_ThreeBlueToothMode)
            {
                // In three-Bluetooth mode the launch button is always disabled, even on a master.
                // Outside that mode both tab titles are replaced, which overrides the master/slave
                // title set just above.
                button_doubleMag.Enabled = false;
            }
            else
            { 
                tabControl1.TabPages[0].Text = "电磁主车上位机(main)";
                tabControl1.TabPages[1].Text = "无效区域(slave)";                
            }
            //读取电感数量
            string val = PrileRex.shareOCX.fileManange1.getObject(11, "masterInductorNum=", ";");
            // "__Error" and blank are both treated as a missing key. A missing key writes the
            // current MagGroup.magNum back so the entry exists next time. A present value is
            // parsed instead.
            if (val.Trim() != "__Error" && val.Trim() != "")
            {
                try
                {
                    // Convert.ToInt16 throws on non-numeric text or a value outside the short
                    // range. The catch below then leaves magNum unchanged and only reports the
                    // error.
                    MagGroup.magNum = Convert.ToInt16(val);
                }
                catch
                {
                    PrileRex.shareOCX.commandShow1.show("Error", "读入主机电感数量错误", Color.Red);
                }
            }
            else
            {
                // A missing key is created from the current in-memory count, so the stored value
                // always matches what the program runs with.
                PrileRex.shareOCX.fileManange1.refreshObject(11, "masterInductorNum=", ";", MagGroup.magNum.ToString());
            }
            val = PrileRex.shareOCX.fileManange1.getObject(11, "slaveInductorNum=", ";");
            if (val.Trim() != "__Error" && val.Trim() != "")
            {
                try
                {
                    MagGroup.magNum1 = Convert.ToInt16(val);
                }
                catch
                {
                    PrileRex.shareOCX.commandShow1.show("Error", "读入从机电感数量错误", Color.Red);
                }
            }
            else
            {
                PrileRex.shareOCX.fileManange1.refreshObject(11, "slaveInductorNum=", ";", MagGroup.magNum1.ToString());
            }
            // Derived totals for each side: twice the inductor count plus 3. For example, magNum =
            // 4 gives 4*2+2+1 = 11.
            MagGroup.magTotalNum = MagGroup.magNum * 2 + 2 + 1;
            MagGroup.magTotalNum1 = MagGroup.magNum1 * 2 + 2 + 1;
            
            // Both images are read from the program's startup folder. Image.FromFile throws if a
            // file is missing or is not a valid image, and Mag_Load does not catch it.
            b1 = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "button1.jpg"));
            b2 = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "button2.jpg"));
        }
        /// <summary>
        /// 重新设置内部控件的位置
        /// </summary>
        public void reAdustCompoments()
        {
            //******************************Main*****************************************
            this.tabControl1.Width = this.Width;
            // Lays out the bottom row left to right from the tab page's height: label, width box,
            // height box, apply button, launch button and simulation button. Each item sits 10 px
            // after the previous one, and the last two sit 5 px apart.
            this.label1.Location = new Point(10, this.tabControl1.TabPages[0].Height - label1.Height - 10);
            this.textBox_Width.Location = new Point(label1.Location.X + label1.Width + 10, label1.Location.Y);
            this.textBoxHeight.Location = new Point(textBox_Width.Location.X + textBox_Width.Width + 10, label1.Location.Y);
            this.button1.Location = new Point(textBoxHeight.Location.X+textBoxHeight.Width+10,label1.Location.Y);
            this.button_doubleMag.Location = new Point(button1.Location.X + button1.Width + 5, button1.Location.Y);
            this.button_sim.Location = new Point(button_doubleMag.Location.X + button_doubleMag.Width + 5, button_doubleMag.Location.Y);
            this.panel1.Location = new Point(0, 0);

            // Two columns of link buttons with 10 px margins on both sides and between them, so 10
            // + w + 10 + w + 10 equals the control width. For example, a width of 485 gives
            // (485-30)/2 = 227.
            this.button5.Width = this.button4.Width = this.button3.Width = this.button2.Width = (this.Width - 30) / 2;
            // Two rows fill the space below the tab control with 10 px gaps. For example, 342 -
            // 225 - 30 = 87, which gives a height of 43 each.
            this.button5.Height = this.button4.Height = this.button3.Height = this.button2.Height = (this.Height - this.tabControl1.Height - 30) / 2;
            this.button2.Location = new Point(10,this.tabControl1.Location.Y+this.tabControl1.Height+10);
            this.button3.Location = new Point(this.button2.Location.X + this.button2.Width + 10, this.button2.Location.Y);
            this.button4.Location = new Point(10, this.button2.Location.Y + this.button2.Height + 10);
            this.button5.Location = new Point(this.button2.Location.X + this.button2.Width + 10, this.button2.Location.Y + this.button2.Height + 10);
            //******************************Main*****************************************
            //******************************Slave****************************************
            this.label2.Location = new Point(10, this.tabControl1.TabPages[0].Height - label2.Height - 10);
            this.textBox_width1.Location = new Point(label2.Location.X + label2.Width + 10, label2.Location.Y);
            this.textBox_height1.Location = new Point(textBox_width1.Location.X + textBox_width1.Width + 10, label2.Location.Y);
            this.button_changeMode1.Location = new Point(textBox_height1.Location.X + textBox_height1.Width + 10, label2.Location.Y);
            this.panel2.Location = new Point(0, 0);
            //******************************Slave****************************************
            string val = PrileRex.shareOCX.fileManange1.getObject(11, "width=", ";");
            // Reads the main grid's column count. A parse failure falls back to 4 columns and
            // reports an error. A missing key writes the current value back. The text box then
            // shows whatever value is in effect.
            if (val.Trim() != "__Error" && val.Trim() != "")
            {
                try
                {
                    MagGroup.column = Convert.ToInt32(val);
                }
                catch
                {
                    // The fallback is set only in memory. The bad stored text stays until the user
                    // applies new sizes.
                    MagGroup.column = 4;
                    PrileRex.shareOCX.commandShow1.show("Error", "读入电感模型错误", Color.Red);
                }
            }
            else
            {
                // Stores the in-memory default so the key exists on the next start.
                PrileRex.shareOCX.fileManange1.refreshObject(11, "width=", ";", MagGroup.column.ToString());
            }
            this.textBox_Width.Text = MagGroup.column.ToString();

            val = PrileRex.shareOCX.fileManange1.getObject(11, "height=", ";");
            if (val.Trim() != "__Error" && val.Trim() != "")
            {
                try
                {
                    MagGroup.line = Convert.ToInt32(val);
                }
                catch
                {
                    MagGroup.line = 4;
                    PrileRex.shareOCX.commandShow1.show("Error", "读入电感模型错误", Color.Red);
                }
            }
            else
            {
                PrileRex.shareOCX.fileManange1.refreshObject(11, "height=", ";", MagGroup.line.ToString());
            }
            this.textBoxHeight.Text = MagGroup.line.ToString();

            val = PrileRex.shareOCX.fileManange1.getObject(11, "width1=", ";");
            if (val.Trim() != "__Error" && val.Trim() != "")
            {
                try
                {
                    MagGroup.column1 = Convert.ToInt32(val);
                }
                catch
                {
                    MagGroup.column1 = 4;
                    PrileRex.shareOCX.commandShow1.show("Error", "读入电感模型错误", Color.Red);
                }
            }
            else
            {
                PrileRex.shareOCX.fileManange1.refreshObject(11, "width1=", ";", MagGroup.column1.ToString());
            }
            this.textBox_width1.Text = MagGroup.column1.ToString();

            val = PrileRex.shareOCX.fileManange1.getObject(11, "height1=", ";");
            if (val.Trim() != "__Error" && val.Trim() != "")
            {
                try
                {
                    MagGroup.line1 = Convert.ToInt32(val);
                }
                catch
                {
                    MagGroup.line1 = 4;
                    PrileRex.shareOCX.commandShow1.show("Error", "读入电感模型错误", Color.Red);
                }
            }
            else
            {
                PrileRex.shareOCX.fileManange1.refreshObject(11, "height1=", ";", MagGroup.line1.ToString());
            }
            this.textBox_height1.Text = MagGroup.line1.ToString();
            
            //生成控件矩阵
            //***********************************第一个摆放方式************************************
            MagGroup.inductors = new inductorSensorNameSpace.inductorSensor[MagGroup.line, MagGroup.column];
            //计算初始水平间距
            columnSpace = (this.panel1.Width - inductorSensorNameSpace.inductorPara.size * 2 * MagGroup.column) / (MagGroup.column + 1);
            //计算初始垂直间距
            lineSpace = (this.panel1.Height - inductorSensorNameSpace.inductorPara.size * MagGroup.line) / (MagGroup.line + 1);

            // Cells are placed row by row. tmp_i restarts at the left gap for each row, and tmp_j
            // moves down one row. For example, with panel width 477, size 20 and 4 columns,
            // columnSpace = (477-160)/5 = 63, so the x positions are 63, 166, 269 and 372. With
            // height 173 and 4 rows, lineSpace = (173-80)/5 = 18, so the y positions are 18, 56,
            // 94 and 132.
            int tmp_i = columnSpace;
            int tmp_j = lineSpace;
            for (int i = 0; i < MagGroup.line; i++)
            {
                tmp_i = columnSpace;
                for (int j = 0; j < MagGroup.column; j++)
                {
                    MagGroup.inductors[i, j] = new inductorSensorNameSpace.inductorSensor();
                    // A cell is enabled only when its stored flag is exactly "T" after trimming. A
                    // missing key or any other text leaves it disabled. Main-grid keys have the
                    // form "in{row},{col}=", for example "in1,2=".
                    if (PrileRex.shareOCX.fileManange1.getObject(11, "in" + i.ToString() + "," + j.ToString() + "=", ";").Trim() == "T")
                    {
                        MagGroup.inductors[i, j].inductorEffect = true;
                    }
                    else
                    {
                        MagGroup.inductors[i, j].inductorEffect = false;
                    }
                    // Every cell starts at reading 0 and a red background before any data arrives.
                    MagGroup.inductors[i, j].setColor(0);
                    MagGroup.inductors[i, j].BackColor = Color.Red;
                    this.panel1.Controls.Add(MagGroup.inductors[i, j]);
                    MagGroup.inductors[i, j].Location = new Point(tmp_i, tmp_j);
                    // Each cell takes a slot twice size wide and size tall, followed by the column
                    // gap.
                    tmp_i += inductorSensorNameSpace.inductorPara.size * 2 + columnSpace;
                }
                tmp_j += inductorSensorNameSpace.inductorPara.size + lineSpace;
            }
            //***********************************第二个摆放方式************************************
            MagGroup.inductors1 = new inductorSensorNameSpace.inductorSensor[MagGroup.line1, MagGroup.column1];
            //计算初始水平间距
            columnSpace1 = (this.panel1.Width - inductorSensorNameSpace.inductorPara.size * 2 * MagGroup.column1) / (MagGroup.column1 + 1);
            //计算初始垂直间距
            lineSpace1 = (this.panel1.Height - inductorSensorNameSpace.inductorPara.size * MagGroup.line1) / (MagGroup.line1 + 1);

            // The slave grid is built the same way. Its keys use the "in_" prefix, so its flags
            // are kept apart from the main grid's flags.
            tmp_i = columnSpace1;
            tmp_j = lineSpace1;
            for (int i = 0; i < MagGroup.line1; i++)
            {
                tmp_i = columnSpace1;
                for (int j = 0; j < MagGroup.column1; j++)
                {
                    MagGroup.inductors1[i, j] = new inductorSensorNameSpace.inductorSensor();
                    if (PrileRex.shareOCX.fileManange1.getObject(11, "in_" + i.ToString() + "," + j.ToString() + "=", ";").Trim() == "T")
                    {
                        MagGroup.inductors1[i, j].inductorEffect = true;
                    }
                    else
                    {
                        MagGroup.inductors1[i, j].inductorEffect = false;
                    }
                    MagGroup.inductors1[i, j].setColor(0);
                    MagGroup.inductors1[i, j].BackColor = Color.Red;
                    this.panel2.Controls.Add(MagGroup.inductors1[i, j]);
                    MagGroup.inductors1[i, j].Location = new Point(tmp_i, tmp_j);
                    tmp_i += inductorSensorNameSpace.inductorPara.size * 2 + columnSpace1;
                }
                tmp_j += inductorSensorNameSpace.inductorPara.size + lineSpace1;
            }
            // Readings start flowing only after both grids exist, because timer1_Tick indexes both
            // arrays.
            timer1.Enabled = true;
        }
        /// <summary>
        /// 检测当前按键的情况
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //电感被双击过
            int i, j;
            // A set dirty flag means some cell's enabled state changed. It is cleared first, the
            // panel is repainted so the labels renumber, and then every cell's flag is written
            // back. Disabled cells are written too, so that each key always holds either "T" or
            // "F".
            if (inductorSensorNameSpace.inductorPara.inductorsDClick)
            {
                inductorSensorNameSpace.inductorPara.inductorsDClick = false;
                this.panel1.Invalidate();
                for (i = 0; i < MagGroup.line; i++)
                {
                    for (j = 0; j < MagGroup.column; j++)
                    {
                        if (MagGroup.inductors[i, j].inductorEffect)
                        {
                            PrileRex.shareOCX.fileManange1.refreshObject(11, "in" + i.ToString() + "," + j.ToString() + "=", ";", "T");
                        }
                        else
                        {
                            PrileRex.shareOCX.fileManange1.refreshObject(11, "in" + i.ToString() + "," + j.ToString() + "=", ";", "F");
                        }
                    }
                }
                this.panel2.Invalidate();
                // The slave grid is saved the same way under its "in_" keys, and panel2 is
                // repainted.
                for (i = 0; i < MagGroup.line1; i++)
                {
                    for (j = 0; j < MagGroup.column1; j++)
                    {
                        if (MagGroup.inductors1[i, j].inductorEffect)
                        {
                            PrileRex.shareOCX.fileManange1.refreshObject(11, "in_" + i.ToString() + "," + j.ToString() + "=", ";", "T");
                        }
                        else
                        {
                            PrileRex.shareOCX.fileManange1.refreshObject(11, "in_" + i.ToString() + "," + j.ToString() + "=", ";", "F");
                        }
                    }
                }
            }

            int length;
            // In three-Bluetooth mode the enabled cells of each grid take consecutive slots of
            // MagData or MagData1, in row-major order. For example, if only cells (0,1) and (1,0)
            // are enabled, they get slots 0 and 1.
            if (ConfigNameSpace.softConfig.IsMag_ThreeBlueToothMode)
            {
                length = 0;
                for (i = 0; i < MagGroup.line; i++)
                {
                    for (j = 0; j < MagGroup.column; j++)
                    {
                        if (MagGroup.inductors[i, j].inductorEffect)
                        {
                            // Stops before slot MAX_MAG_NUM, which is the number of slots timer2
                            // fills.
                            if (length >= MAX_MAG_NUM)
                            {
                                break;
                            }
                            MagGroup.inductors[i, j].setColor(serialCtrlNamsSpace.SerialPortStruct.MagData[length]);
                            length++;
                        }
                    }
                }
                length = 0;
                for (i = 0; i < MagGroup.line1; i++)
                {
                    for (j = 0; j < MagGroup.column1; j++)
                    {
                        if (MagGroup.inductors1[i, j].inductorEffect)
                        {
                            if (length >= MAX_MAG_NUM)
                            {
                                break;
                            }
                            MagGroup.inductors1[i, j].setColor(serialCtrlNamsSpace.SerialPortStruct.MagData1[length]);
                            length++;
                        }
                    }
                }
            }
            else
            {
                // In the other mode only the main grid is fed, from ChanelBuffer. It is limited by
                // the serial control's UartDataNum instead of MAX_MAG_NUM, and the slave grid
                // keeps its last colours.
                int k1 = 0;
                for (int i1 = 0; i1 < MagGroup.line; i1++)
                {
                    for (int j1 = 0; j1 < MagGroup.column; j1++)
                    {
                        if (MagGroup.inductors[i1, j1].inductorEffect)
                        {
                            if (k1 >= ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum)
                            {
                                break;
                            }
                            MagGroup.inductors[i1, j1].setColor(serialCtrlNamsSpace.SerialPortStruct.ChanelBuffer[k1]);
                            k1++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 在主屏幕中重新刷新
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Any exception while drawing is swallowed, so a failed paint leaves the panel partly
            // drawn instead of stopping the program.
            try
            {
                //绘制分割线
                Pen p = new System.Drawing.Pen(Color.GreenYellow, 2);
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                //画竖线
                int tmp_j = columnSpace + inductorSensorNameSpace.inductorPara.size;
                // Horizontal guides run through the middle height of each row, starting at
                // lineSpace + size/2. Vertical guides run through the centre of each cell slot,
                // starting at columnSpace + size. For example, with gap 63 and size 20, the first
                // vertical guide is at x = 83.
                int tmp_i = lineSpace + inductorSensorNameSpace.inductorPara.size / 2;
                for (int i = 0; i < MagGroup.line; i++)
                {
                    e.Graphics.DrawLine(p, new PointF(0, tmp_i), new PointF(panel1.Width, tmp_i));
                    tmp_i += lineSpace + inductorSensorNameSpace.inductorPara.size;
                }
                for (int j = 0; j < MagGroup.column; j++)
                {
                    e.Graphics.DrawLine(p, new PointF(tmp_j, 0), new PointF(tmp_j, panel1.Height));
                    tmp_j += columnSpace + inductorSensorNameSpace.inductorPara.size * 2;
                }
                //画电感的值
                tmp_j = columnSpace;
                // Labels go 3 px below each cell. With lineSpace 18 and size 20, the first row's
                // label is at y = 41.
                tmp_i = lineSpace + inductorSensorNameSpace.inductorPara.size + 3;
                int k = 0;
                for (int i = 0; i < MagGroup.line; i++)
                {
                    tmp_j = columnSpace;
                    for (int j = 0; j < MagGroup.column; j++)
                    {
                        if (MagGroup.inductors[i, j].inductorEffect)
                        {
                            // k counts only enabled cells in row-major order, matching the slot
                            // order used in timer1_Tick. The label with index k therefore names
                            // the cell that shows slot k.
                            using (Font labelFont = new Font("宋体", 9, FontStyle.Bold)) e.Graphics.DrawString("电感" + k.ToString(), labelFont, Brushes.Red, new PointF(tmp_j, tmp_i));
                            k++;
                        }
                        // Every paint moves each sensor control back to its layout position, size
                        // + 3 px above its label. The result is the same top-left position that
                        // reAdustCompoments gave it.
                        MagGroup.inductors[i, j].Location = new Point(tmp_j, tmp_i - (inductorSensorNameSpace.inductorPara.size + 3));
                        tmp_j += inductorSensorNameSpace.inductorPara.size * 2 + columnSpace;
                    }
                    tmp_i += inductorSensorNameSpace.inductorPara.size + lineSpace;
                }
                p.Dispose();
            }
            catch
            { }
        }
        /// <summary>
        /// 在从屏幕当中绘制
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            //绘制分割线
            Pen p = new System.Drawing.Pen(Color.GreenYellow, 2);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            //画竖线
            int tmp_j = columnSpace1 + inductorSensorNameSpace.inductorPara.size;
            // Uses the same geometry as panel1_Paint, but with the slave gaps, MagGroup.inductors1
            // and panel2's size.
            int tmp_i = lineSpace1 + inductorSensorNameSpace.inductorPara.size / 2;
            for (int i = 0; i < MagGroup.line1; i++)
            {
                e.Graphics.DrawLine(p, new PointF(0, tmp_i), new PointF(panel2.Width, tmp_i));
                tmp_i += lineSpace1 + inductorSensorNameSpace.inductorPara.size;
            }
            for (int j = 0; j < MagGroup.column1; j++)
            {
                e.Graphics.DrawLine(p, new PointF(tmp_j, 0), new PointF(tmp_j, panel2.Height));
                tmp_j += columnSpace1 + inductorSensorNameSpace.inductorPara.size * 2;
            }
            //画电感的值
            tmp_j = columnSpace1;
            // Slave labels also number only enabled cells, in the same order as the MagData1
            // slots.
            tmp_i = lineSpace1 + inductorSensorNameSpace.inductorPara.size + 3;
            int k = 0;
            for (int i = 0; i < MagGroup.line1; i++)
            {
                tmp_j = columnSpace1;
                for (int j = 0; j < MagGroup.column1; j++)
                {
                    if (MagGroup.inductors1[i, j].inductorEffect)
                    {
                        using (Font labelFont = new Font("宋体", 9, FontStyle.Bold)) e.Graphics.DrawString("电感" + k.ToString(), labelFont, Brushes.Red, new PointF(tmp_j, tmp_i));
                        k++;
                    }
                    MagGroup.inductors1[i, j].Location = new Point(tmp_j, tmp_i - (inductorSensorNameSpace.inductorPara.size + 3));
                    tmp_j += inductorSensorNameSpace.inductorPara.size * 2 + columnSpace1;
                }
                tmp_i += inductorSensorNameSpace.inductorPara.size + lineSpace1;
            }
            p.Dispose();
        }
        /// <summary>
        /// 重设电感模型数量
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // A non-numeric entry reports an error and returns, so nothing is saved.
            int j = 1;
            int i = 1;
            try
            {
                j = Convert.ToInt32(textBox_Width.Text);
                // Columns must be 1 to 20 and rows 1 to 10. Each check returns before anything is
                // saved.
                if (j > 20 || j <= 0)
                {
                    PrileRex.shareOCX.commandShow1.show("Error", "一行里电感数范围不对！\n范围是1~20个\n修改失败", Color.Red);
                    return;
                }
            }
            catch
            {
                PrileRex.shareOCX.commandShow1.show("Error", "列数输入值非法！", Color.Red);
                return;
            }
            try
            {
                i = Convert.ToInt32(textBoxHeight.Text);
                if (i > 10 || i <= 0)
                {
                    PrileRex.shareOCX.commandShow1.show("Error", "行数范围不对！\n范围是1~10行\n修改失败", Color.Red);
                    return;
                }
            }
            catch
            {
                PrileRex.shareOCX.commandShow1.show("Error", "行数输入值非法！", Color.Red);
                return;
            }
            // These size checks only warn; the values are still saved. For example, with size 20,
            // 13 columns need 520 px, which is at least the control width of 485 and triggers the
            // warning.
            if(inductorSensorNameSpace.inductorPara.size*2*j >= this.Width)
            {
                PrileRex.shareOCX.commandShow1.show("Warning", "电感数量过多，横向无法显示！！\n可以到设置栏目修改主屏比", Color.Yellow);
            }
            if (inductorSensorNameSpace.inductorPara.size * i >= this.Height)
            {
                PrileRex.shareOCX.commandShow1.show("Warning", "电感行数过多，纵向无法显示！！", Color.Yellow);
            }
            // Only the stored keys change. The grids are built only in reAdustCompoments, so the
            // new size is not shown until the grids are built again.
            PrileRex.shareOCX.fileManange1.refreshObject(11, "width=", ";", j.ToString());
            PrileRex.shareOCX.fileManange1.refreshObject(11, "height=", ";", i.ToString());
            PrileRex.shareOCX.commandShow1.show("Message", "修改成功,重新打开软件后生效", Color.White);
        }
        /// <summary>
        /// 修改从屏模型
        /// </summary>
        private void button_changeMode1_Click(object sender, EventArgs e)
        {
            int j = 1;
            int i = 1;
            try
            {
                j = Convert.ToInt32(textBox_width1.Text);
                // Applies the same ranges, warnings and save-only behaviour to the slave grid,
                // using the width1/height1 keys.
                if (j > 20 || j <= 0)
                {
                    PrileRex.shareOCX.commandShow1.show("Error", "一行里电感数范围不对！\n范围是1~20个\n修改失败", Color.Red);
                    return;
                }
            }
            catch
            {
                PrileRex.shareOCX.commandShow1.show("Error", "列数输入值非法！", Color.Red);
                return;
            }
            try
            {
                i = Convert.ToInt32(textBox_height1.Text);
                if (i > 10 || i <= 0)
                {
                    PrileRex.shareOCX.commandShow1.show("Error", "行数范围不对！\n范围是1~10行\n修改失败", Color.Red);
                    return;
                }
            }
            catch
            {
                PrileRex.shareOCX.commandShow1.show("Error", "行数输入值非法！", Color.Red);
                return;
            }
            if (inductorSensorNameSpace.inductorPara.size * 2 * j >= this.Width)
            {
                PrileRex.shareOCX.commandShow1.show("Warning", "电感数量过多，横向无法显示！！\n可以到设置栏目修改主屏比", Color.Yellow);
            }
            if (inductorSensorNameSpace.inductorPara.size * i >= this.Height)
            {
                PrileRex.shareOCX.commandShow1.show("Warning", "电感行数过多，纵向无法显示！！", Color.Yellow);
            }
            PrileRex.shareOCX.fileManange1.refreshObject(11, "width1=", ";", j.ToString());
            PrileRex.shareOCX.fileManange1.refreshObject(11, "height1=", ";", i.ToString());
            PrileRex.shareOCX.commandShow1.show("Message", "修改成功,重新打开软件后生效", Color.White);
        }
        //-------------------------背景变换---------------------------------
        private void button3_MouseEnter(object sender, EventArgs e)
        {
            // The four link buttons share these hover handlers. The sender is one of them and gets
            // its own background switched.
            Button a = sender as Button;
            a.BackgroundImage = b2;
        }
        private void button3_MouseLeave(object sender, EventArgs e)
        {
            Button a = sender as Button;
            a.BackgroundImage = b1;
        }
        //---------------------------双电磁--------------------------------
        private void button_doubleMag_Click(object sender, EventArgs e)
        {
            // The button is disabled while the process list is scanned and re-enabled afterwards,
            // whichever branch runs.
            button_doubleMag.Enabled = false;
            int processNum = 0;
            System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcesses();    //获得当前进程组
            foreach (System.Diagnostics.Process p in ps)
            {
                // Counts running processes whose name matches this program's executable name,
                // ignoring case. The running copy is included in the count.
                if (p.ProcessName.ToUpper() == "PRILEREX")
                {
                    processNum++;
                }
            }
            // Fewer than 2 means only this copy runs, so one more is started from the startup
            // folder. Any larger count gets a message instead of a new process.
            if (processNum < 2)
            {
                System.Diagnostics.Process.Start(System.IO.Path.Combine(Application.StartupPath, "PrileRex.exe"));
            }
            else
            {
                MessageBox.Show("双电磁模式已经启动,请勿重复添加!");
            }
            button_doubleMag.Enabled = true;            
		}
		/// <summary>
		/// 电磁仿真
		/// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Produces values from 0 to 30000, which fits in a short. The step is 0.2 rad per 57
            // ms tick, so one cycle takes about 31.4 ticks, roughly 1.8 s.
            short val = (short)(15000.0 * Math.Sin(c)+15000.0);
            // The first MAX_MAG_NUM slots of both arrays get the same value. Only the
            // three-Bluetooth branch of timer1_Tick reads these arrays.
            for (int i = 0; i < MAX_MAG_NUM; i++)
            {
                serialCtrlNamsSpace.SerialPortStruct.MagData[i] =val;
                serialCtrlNamsSpace.SerialPortStruct.MagData1[i] = val;
            }
            // The phase grows without bound; Math.Sin handles large arguments.
            c += 0.2;
        }
        /// <summary>
        /// 双电磁方案购买
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://shop.example/item?id=1");
            System.Diagnostics.Process.Start("http://shop.example/item?id=2");
        }
        /// <summary>
        /// 电机驱动链接
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://shop.example/item?id=3");
        }

        private void button4_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://shop.example/item?id=4");
        }

        private void button5_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://shop.example/item?id=5");
        }
        /// <summary>
        /// 电感仿真数据
        /// 用于主车调试
        /// </summary>
        private void button_sim_Click(object sender, EventArgs e)
        {
            // The button's caption is the only on/off state. The start caption turns timer2 on and
            // switches to the stop caption; any other caption turns it off and restores the start
            // caption.
            if (button_sim.Text == "开始仿真")
            {
                button_sim.Text = "结束仿真";
                timer2.Enabled = true;
            }
            else
            {
                timer2.Enabled = false;
                button_sim.Text = "开始仿真";
            }
        }
     }
}

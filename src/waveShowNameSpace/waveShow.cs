/*
 * Draws a scope-style chart of up to 11 channels from the shared SerialPortStruct buffers, with a
 * dotted grid, axis labels, a coordinate readout and a crosshair. The user pans by dragging, zooms
 * with the wheel, and can load samples from a text file. A 200 ms timer created in the Load
 * handler only invalidates the control, so every frame is rebuilt in OnPaint from the mouse fields
 * and wheel counter that the input handlers keep up to date. OnPaint turns gains and start
 * pointers into pixels-per-unit sizes, then draws grid, traces, black margin masks, axes and
 * labels in that order, so the masks hide anything drawn outside the plot. The file loader fills
 * the same shared buffers that the painter reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PrileRex;
using serialCtrlNamsSpace;
using System.IO;
namespace waveShowNameSpace
{ 
    public partial class waveShow : UserControl
    {
        /// <summary>
        /// Each axis is split into scopeGrid + 1 cells, and one cell spans scopeGain data units.
        /// With X values 6 and 20 the width covers 7 × 20 = 140 samples, and scopeDataNumX adds one
        /// to reach 141.
        /// </summary>
        int scopeGridX = 6;
        int scopeGridY = 6;
        int scopeGainX = 20;//显示窗口(1到getScopeDataNumX())分之一，即放大倍数
        /// <summary>
        /// Vertical value units per grid cell. 50 gives 7 × 50 = 350 units over the height until
        /// auto-ranging or wheel zoom replaces it.
        /// </summary>
        int scopeGainY = 50;
        //===============获取鼠标位置============//
        bool DragEnable;
        Int32 MouseStart;   //鼠标开始位置
        /// <summary>
        /// Latest pointer position in control pixels. OnPaint reads it for the zoom anchor, the
        /// drag offset, the readout and the crosshair.
        /// </summary>
        Int32 mouseX;       //鼠标X位置
        Int32 mouseY;       //鼠标Y位置
        /// <summary>
        /// Set and cleared by the enter and leave handlers; the coordinate readout and crosshair
        /// are drawn only while it is true.
        /// </summary>
        bool IsMouseEnter;  //鼠标进入标志
        //============移动============//
        int scopeStartX;
        int scopeStartY;
        /// <summary>
        /// Start pointers committed at the end of the last drag or zoom. During a drag the live
        /// pointer is this value plus the mouse travel converted to data units.
        /// </summary>
        double scopeOffsetPreX;
        double scopeOffsetPreY;
        //============缩放============//
        double scopeGridHeight;
        /// <summary>
        /// Pixels per data unit along X, recomputed every paint as axisWidth / (scopeGridX + 1) /
        /// scopeGainX. For a 580 px plot at gain 20 that is about 4.14 px per sample.
        /// </summary>
        double scopeGridWidth;
        /// <summary>
        /// Fractional sample index shown at the left border of the plot; scopeStartPointerY is the
        /// value shown at the bottom border.
        /// </summary>
        double scopeStartPointerX;
        double scopeStartPointerY;
        /// <summary>
        /// Number of samples one screen holds, which sets the data window and the AutoX follow
        /// distance.
        /// </summary>
        int scopeDataNumX;
        //============大小============//
        int axisWidth;
        /// <summary>
        /// Plot area in pixels: the width minus the 40 px left margin and the 200 px side panel,
        /// the height minus 10 px on top and 25 px below. A control of 820 × 496 gives 580 × 461.
        /// </summary>
        int axisHeight;
        //============鼠标滚轮============//
        int scrollValue;
        /// <summary>
        /// Wheel counter as of the last paint. scrollValue minus this is the number of zoom steps
        /// still to apply.
        /// </summary>
        int scrollPreValue;
        //===========文件===============//
        string[] scopeStr;
        public waveShow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the 11 channel checkbox and value label rows inside groupBox1, prepares the grid
        /// pen and label format, and starts the repaint timer.
        /// </summary>
        private void UserControl1_Load(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
            Graphics g = this.CreateGraphics();
            // Value labels are sized to fit "-12345" in the speed font, so a five-digit negative
            // reading fits right-aligned.
            SizeF size = g.MeasureString("-12345", comSpeed.Font);
            for(int i=0;i<11;i++)
            {
                checkBoxs[i].Text = i + "NULL";
                checkBoxs[i].ForeColor = colors[i];
                checkBoxs[i].Checked = true;
                labels[i].Text = "0";
                labels[i].TextAlign = ContentAlignment.MiddleRight;
                labels[i].ForeColor = colors[i];
                labels[i].AutoSize = false;
                labels[i].Font = comSpeed.Font;
                labels[i].Width = (int)size.Width + 7;
                groupBox1.Controls.Add(checkBoxs[i]);
                groupBox1.Controls.Add(labels[i]);
                // Rows sit 21 px apart from y = 20, so channel 10 lands at y = 230, above the
                // frame-rate row at y = 260.
                checkBoxs[i].Location = new Point(5, 20 + 21 * i);
                labels[i].Location = new Point(groupBox1.ClientRectangle.Width - (int)size.Width-8, 20 + 21 * i);
                // Empty names make OnPaint fall back to the "iNULL" caption until the import fills
                // real names.
                SerialPortStruct.ChanelNameForTransfer[i] = "";
            }
            stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            pen1 =new Pen(Color.Gray, 1);
            pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            // Dash pattern of 1 px drawn and 4 px skipped gives the dotted grid lines.
            pen1.DashPattern = new float[] { 1, 4 };//绘制虚线
            timer1.Interval = 200;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {           
            // Only requests a repaint; all drawing and view arithmetic happens in OnPaint.
            this.Invalidate();
        }

        private void UserControl1_MouseMove(object sender, MouseEventArgs e)
        {
            mouseX = e.X;
            mouseY = e.Y;
        }

        private void UserControl1_MouseDown(object sender, MouseEventArgs e)
        {
            // Drag origin in pixels. OnPaint measures travel from here while DragEnable is set.
            scopeStartX = e.X;
            scopeStartY = e.Y;
            DragEnable = true;
            MouseStart = e.X;
            this.Cursor = Cursors.Hand;
        }

        private void UserControl1_MouseUp(object sender, MouseEventArgs e)
        {
            // Commits the panned view, so the next drag or zoom starts from where this one ended.
            scopeOffsetPreX = scopeStartPointerX;
            scopeOffsetPreY = scopeStartPointerY; ;
            DragEnable = false;
            this.Cursor = Cursors.Default;
        }

        private void waveShow_MouseEnter(object sender, EventArgs e)
        {
            IsMouseEnter = true;
        }

        private void waveShow_MouseLeave(object sender, EventArgs e)
        {
            IsMouseEnter = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The whole frame sits in one try, so an exception at any step skips the rest of that
            // frame without reporting it.
            try//配合时钟频率文件初始化有空指针风险故添加此trycatch语句
            {
                // The readout box is anchored 3 px right of and 17 px above the pointer.
                PointF locationPoint = new PointF(mouseX + 3, mouseY - 17);
                //正常绘图
                base.OnPaint(e);
                // OnMouseWheel adds 1 when the wheel turns toward the user, and each step doubles
                // the gain (zoom out). A step of -1 halves it (zoom in).
                int scrollValueDifference = scrollValue - scrollPreValue;
                if (checkBox_AutoY.Checked == false)
                {
                    if (radioButton_XY.Checked || radioButton_Y.Checked)
                    {
                        // A zoom-in step is applied only while the gain is above 1; zoom-out steps
                        // always apply. Y zoom is skipped while AutoY is on, because auto-ranging
                        // would overwrite it.
                        if ((scopeGainY > 1 && (scrollValueDifference < 0)) || (scrollValueDifference > 0))
                        {
                            // Removes the 10 px top margin so the pointer is measured from the
                            // plot's top edge.
                            int mouseY_t = mouseY-10;
                            // Value under the pointer before zooming. With start 0, height 461,
                            // pointer at 200 and gain 50, a cell is 461 / 7 / 50 ≈ 1.317 px, so
                            // the value is 260 / 1.317 ≈ 197.
                            int scopeStartPointerY_PointValue = (int)(scopeStartPointerY + ((axisHeight - (mouseY_t + 1)) / scopeGridHeight));
                            // The gain is truncated to an int, so halving a gain of 1 gives 0,
                            // which the clamp below lifts back to 1.
                            scopeGainY = (int)(scopeGainY * Math.Pow(2, (double)scrollValueDifference));
                            if (scopeGainY < 1)
                            {
                                scopeGainY = 1;
                            }
                            int axis2MouseHeight = axisHeight - mouseY_t;   //鼠标到坐标轴的高度
                            // The new start is chosen so the same value stays under the pointer.
                            // At gain 100 a cell is about 0.659 px, giving 197 − 261 / 0.659 ≈
                            // −199.
                            double scopeGrid2Height = (double)axisHeight / (scopeGridY + 1) / scopeGainY;
                            //更改偏移量
                            scopeOffsetPreY = scopeStartPointerY = scopeStartPointerY_PointValue - axis2MouseHeight / scopeGrid2Height;
                        }
                    }
                }
                // X zoom has no AutoX guard. With AutoX on, the follow logic further down may then
                // shift the view back to the newest samples.
                if (radioButton_XY.Checked || radioButton_X.Checked)
                {
                    if (scopeGainX > 1 && (scrollValueDifference < 0) || (scrollValueDifference > 0))
                    {
                        int mouseX_t = mouseX - 40;
                        // Sample under the pointer, 40 px left margin removed. At start 0 and 4.14
                        // px per sample, a pointer 100 px in gives index 24. After doubling to
                        // gain 40 (2.07 px) the start becomes 24 − 48.3 ≈ −24.3, which keeps
                        // sample 24 under the pointer.
                        int scopeStartPointerX_PointValue = (int)(scopeStartPointerX + mouseX_t / scopeGridWidth);
                        scopeGainX = (int)(scopeGainX * Math.Pow(2, (double)(scrollValue - scrollPreValue)));
                        if (scopeGainX < 1)
                        {
                            scopeGainX = 1;
                        }
                        double scopeGrid2Width = (double)axisWidth / (scopeGridX + 1) / scopeGainX;
                        scopeOffsetPreX = scopeStartPointerX = scopeStartPointerX_PointValue - mouseX_t / scopeGrid2Width;
                        // Writes the anchor sample and gain to the hidden debug label.
                        lDebug.Text = scopeStartPointerX_PointValue.ToString() + "," + scopeGainX.ToString();
                    }
                }
                // Marks the wheel steps as consumed, so each step is applied once.
                scrollPreValue = scrollValue;
                //============数据输出=============//
                int chanelMax = -99999;
                int chanelMin = 99999;
                for (int i = 0; i < 11; i++)
                {
                    try
                    {
                        // A null name throws on Trim, and the empty catch then leaves the caption
                        // from the previous frame.
                        checkBoxs[i].Text = (SerialPortStruct.ChanelNameForTransfer[i].Trim()==""?(i+"NULL"):SerialPortStruct.ChanelNameForTransfer[i]) ;
                    }
                    catch
                    {
                    }
                    // Shows the newest row, valueCount − 1, or 0 before any sample exists.
                    labels[i].Text = (SerialPortStruct.valueCount > 0 ? SerialPortStruct.valueBuffer[SerialPortStruct.valueCount - 1, i] : 0).ToString();
                    //-------------范围调整--------------//
                    if (checkBoxs[i].Checked == true)
                    {
                        // Only ticked channels widen the range, so hiding a channel lets AutoY
                        // shrink to the others.
                        if (chanelMax < SerialPortStruct.valueMax[i])
                        {
                            chanelMax = SerialPortStruct.valueMax[i];
                        }
                        if (chanelMin > SerialPortStruct.valueMin[i])
                        {
                            chanelMin = SerialPortStruct.valueMin[i];
                        }
                    }
                }
                // Scales both ends by 1.05, for example −200 to −210 and 1000 to 1050. Positive
                // minimums are scaled upward too.
                chanelMin = (int)(chanelMin * 1.05);
                chanelMax = (int)(chanelMax * 1.05);
                // In group 3, if any CCD wave is enabled, a fixed range of −10 to 270 replaces the
                // channel range.
                if (ConfigNameSpace.softConfig.groupID == 3)
                {
                    bool showCCD = false;
                    for (int i = 0; i < ccdNameSpace.ccdClass.ccdNumbers; i++)
                    {
                        showCCD = showCCD || SerialPortStruct.ccdShowWave[i];
                    }
                    if (showCCD == true)
                    {
                        chanelMin = -10;
                        chanelMax = 270;
                    }
                }
                if (checkBox_AutoY.Checked == true)
                {
                    // AutoY puts the minimum on the bottom border and spreads the span over the 7
                    // cells. For −210 to 1050 that gives a gain of 1260 / 7 = 180.
                    scopeOffsetPreY = scopeStartPointerY = chanelMin;
                    scopeGainY = (chanelMax - chanelMin) / (scopeGridY + 1);
                    if (scopeGainY < 1)
                    {
                        scopeGainY = 1;
                    }
                }
                // Frame-rate readout taken from the shared frequency value.
                comSpeed.Text = SerialPortStruct.frenquency.ToString();
                int mouseStartX = 0;
                int mouseStartY = 0;
                // The margins here must match the mask rectangles and the fixed offsets of 40, 10
                // and 25 used below.
                axisWidth = this.Width-40-200;
                axisHeight = this.Height-10-25;
                scopeGridWidth = (double)axisWidth / (scopeGridX + 1) / scopeGainX;
                scopeGridHeight = (double)axisHeight / (scopeGridY + 1) / scopeGainY;
                // Samples spanning the axis plus one, so both border grid lines have data. With
                // gain 20 that is 141.
                scopeDataNumX = (scopeGridX + 1) * scopeGainX+1;
                //============ccd模式下的图像缩放==========//
                if (ConfigNameSpace.softConfig.groupID == 3)
                {
                    bool showCCD = false;
                    for (int i = 0; i < ccdNameSpace.ccdClass.ccdNumbers; i++)
                    {
                        showCCD = showCCD || SerialPortStruct.ccdShowWave[i];
                    }
                    if (showCCD == true)
                    {
                        // With CCD waves shown, the window is CCD width plus 80 samples, whatever
                        // the X gain.
                        scopeDataNumX = 80+ccdNameSpace.ccdClass.width;
                    }
                }
                //============设置游标================//
                if (DragEnable == true)
                {
                    // X travel is reversed and Y travel is not, so the trace follows the pointer.
                    // Dragging right lowers the start index, and dragging down raises the bottom
                    // value, which moves the trace down.
                    mouseStartX = scopeStartX - mouseX;
                    mouseStartY = mouseY - scopeStartY;
                    scopeStartPointerX = scopeOffsetPreX + mouseStartX / scopeGridWidth;
                    scopeStartPointerY = scopeOffsetPreY + mouseStartY / scopeGridHeight;
                }
                else
                {
                    if (checkBox_AutoX.Checked == true)
                    {
                        // AutoX only moves the view forward, and only when it trails the newest
                        // data by more than one screen. With 500 samples and 141 per screen the
                        // start snaps to 359. A view already past that point stays where it is.
                        if (Math.Floor(scopeStartPointerX) < (SerialPortStruct.valueCount - scopeDataNumX))
                        {
                            scopeOffsetPreX = SerialPortStruct.valueCount - scopeDataNumX;
                            scopeStartPointerX = scopeOffsetPreX;
                        }
                    }
                }
                int unitsPixel;     //绘制坐标刻度时的像素偏移
                int unitsCount;     //unit计数
                int unitsValue;     //unit值
                // Horizontal grid lines are walked upward from the bottom one data unit at a time.
                // unitsPixel shifts them by the fractional part of the start value. A line is
                // drawn only where the value is a multiple of the gain, which places lines one
                // cell apart.
                unitsPixel =(int)( scopeGridHeight * (scopeStartPointerY - Math.Floor(scopeStartPointerY)));
                unitsValue = (int)(Math.Floor(scopeStartPointerY));
                double cursorHeight = axisHeight;
                while (cursorHeight + unitsPixel >= 0)
                {
                    // Adds the 10 px top margin back to get control coordinates.
                    int cursor = (int)(cursorHeight + unitsPixel + 10);
                    if (cursor - 10 < axisHeight &&unitsValue%scopeGainY==0)    //未超过X轴读数范围
                    {
                        e.Graphics.DrawLine(pen1, new Point(41, cursor), new Point(this.Width - 200, cursor));
                    }
                    cursorHeight -= scopeGridHeight;
                    unitsValue++;
                }
                // The vertical grid starts at or left of the border by the fractional part of the
                // start index. Start 359.4 at 4.14 px gives an offset of −1, and the cursor >= 40
                // test skips that column.
                unitsPixel = (int)(scopeGridWidth * (Math.Floor(scopeStartPointerX) - scopeStartPointerX));
                unitsValue = (int)(Math.Floor(scopeStartPointerX));
                unitsCount = 0;
                double tt = 0;
                while (tt + unitsPixel <= axisWidth)
                {
                    int cursor = (int)(unitsPixel + tt + 40);
                    if (cursor >= 40 && unitsValue % scopeGainX == 0)
                    {
                        e.Graphics.DrawLine(pen1, new Point(cursor, 10), new Point(cursor, this.Height - 25));
                    }
                    tt += scopeGridWidth;
                    unitsCount++;
                    unitsValue++;
                }
                //===========绘制数据=============//
                int dataStart;  //虚拟数据的起始点
                int dataEnd;    //虚拟数据的结束点
                // Visible samples run from floor(start) for scopeDataNumX samples, clipped to 0
                // and valueCount. If the window starts past the data, both ends collapse to
                // valueCount and nothing is drawn.
                dataStart = (int)Math.Floor(scopeStartPointerX);
                dataEnd = dataStart + scopeDataNumX;
                int drawBegin = (dataStart < 0 ? 0 : dataStart);
                if (dataEnd > SerialPortStruct.valueCount)
                    dataEnd = SerialPortStruct.valueCount;
                if (dataEnd < drawBegin)
                {
                    dataStart = drawBegin = dataEnd;
                }
                // Point arrays are indexed from drawBegin, so column j holds sample drawBegin + j.
                PointF[,] drawPoint = new PointF[11, dataEnd - drawBegin];
                PointF[,] drawCCDPoint = new PointF[ccdNameSpace.ccdClass.ccdNumbers, (int)ccdNameSpace.ccdClass.width];
                unitsPixel = (int)(scopeGridWidth * (Math.Floor(scopeStartPointerX) - scopeStartPointerX));
                tt = 0;
                for (int i = dataStart; i < dataEnd; i++)
                {
                    int cursor = (int)(unitsPixel + tt + 40);
                    int j = i - drawBegin;
                    // Negative indices are skipped, but tt still advances, so sample 0 lands at
                    // its true pixel when the view starts before the data.
                    if (i >= 0)
                    {
                        for (int chanel = 0; chanel < 11; chanel++)
                        {
                            // Height is measured up from the bottom border. Value 197 with start
                            // −199.3 and 0.659 px per unit sits about 261 px above it, the same
                            // spot the zoom anchored.
                            drawPoint[chanel,j] = new PointF(cursor, (int)(this.Height - 25 - (SerialPortStruct.valueBuffer[i, chanel] - scopeStartPointerY) * scopeGridHeight));
                        }
                    }
                    tt += scopeGridWidth;
                }//------添加ccd模式的绘图计算------//
                if (ConfigNameSpace.softConfig.groupID == 3)
                {
                    for (int num_ccd = 0; num_ccd < ccdNameSpace.ccdClass.ccdNumbers; num_ccd++)
                    {
                        if (SerialPortStruct.ccdShowWave[num_ccd] == true)
                        {
                            for (int i = 0; i < ccdNameSpace.ccdClass.width; i++)
                            {
                                // CCD points start at the left border and use only the X cell
                                // width, not the start pointer.
                                int cursor = 40 + (int)(i * scopeGridWidth);
                                drawCCDPoint[num_ccd,i] = new PointF(cursor, (int)(this.Height - 25 - (SerialPortStruct.ccdData[num_ccd,i] - scopeStartPointerY) * scopeGridHeight));
                            }
                        }
                    }
                }
                //指示信息
                if (IsMouseEnter == true)
                {
                    //显示当前坐标
                    if (checkBox_axis.Checked == true)
                    {
                        // Same pixel-to-data mapping as the zoom anchor, so the readout shows the
                        // sample and value under the pointer, truncated to ints.
                        int x = (int)(scopeStartPointerX + ((mouseX - 40 + 1) / scopeGridWidth) );
                        int y = (int)(scopeStartPointerY + ((axisHeight - (mouseY - 10 + 1)) / scopeGridHeight));
                        SizeF size = e.Graphics.MeasureString(x.ToString() + "," + y.ToString(), this.Font);
                        e.Graphics.FillRectangle(Brushes.LightPink, new RectangleF(locationPoint, size));
                        e.Graphics.DrawString(x.ToString() + "," + y.ToString(), this.Font, Brushes.Blue, locationPoint);
                    }
                    //绘制十字线
                    if (checkBox_Cross.Checked == true)
                    {
                        // Crosshair lines stop 5 px inside the plot borders.
                        e.Graphics.DrawLine(Pens.Snow, new Point(mouseX, 15)
                            , new Point(mouseX, this.Height - 25 - 5));
                        e.Graphics.DrawLine(Pens.Snow, new Point(45, mouseY)
                            , new Point(this.Width - 200 - 5, mouseY));
                    }
                }
                try
                {
                    // Skipped when the clipped window is empty.
                    if (drawBegin < dataEnd)
                    {
                        //绘制虚线
                        for (int i = 0; i < 11; i++)
                        {
                            if (checkBoxs[i].Checked == true)
                            {
                                PointF[] p = new PointF[dataEnd-drawBegin];
                                Brush brush = new SolidBrush(colors[i]);
                                // With Dots checked, each sample also gets a 6 px disc centred on
                                // its point.
                                for (int j = drawBegin; j < dataEnd; j++)
                                {
                                    int z = j - drawBegin;
                                    p[z] = drawPoint[i,z];
                                    if(checkBox_Dot.Checked==true)
                                        e.Graphics.FillEllipse(brush, (int)p[z].X - 3, (int)p[z].Y - 3, 6, 6);
                                }
                                // Pen and brush are created per channel in its palette colour and
                                // released after the channel is drawn.
                                using (Pen pen = new Pen(colors[i])) e.Graphics.DrawLines(pen, p);
                                brush.Dispose();
                            }
                        }
                    }
                }
                catch {
                }
                //绘制ccd
                if (ConfigNameSpace.softConfig.groupID == 3)
                {
                    for (int num_ccd=0;num_ccd<ccdNameSpace.ccdClass.ccdNumbers;num_ccd++)
                    {
                        // Each enabled CCD line is drawn through all of its width points in
                        // colors[0].
                        PointF[] p = new PointF[(int)ccdNameSpace.ccdClass.width];
                        if (SerialPortStruct.ccdShowWave[num_ccd] == true)
                        {
                            for (int i = 0; i < ccdNameSpace.ccdClass.width; i++)
                            {
                                p[i] = drawCCDPoint[num_ccd,i];
                            }
                            using (Pen pen = new Pen(colors[0])) e.Graphics.DrawLines(pen, p);
                        }
                    }
                }
                //绘制黑色遮盖区域
                e.Graphics.FillRectangle(Brushes.Black, 0, 0, this.Width, 10);
                // Black masks cover the top 10 px, left 40 px, bottom 25 px and right 200 px,
                // hiding grid and trace overflow before the axes are drawn.
                e.Graphics.FillRectangle(Brushes.Black, 0, 0, 40, this.Height);
                e.Graphics.FillRectangle(Brushes.Black, 0, this.Height-25, this.Width, 25);
                e.Graphics.FillRectangle(Brushes.Black, this.Width-200, 0, 200, this.Height);
                //坐标轴
                e.Graphics.DrawLine(Pens.White, new Point(41, 10), new Point(this.Width - 200, 10));
                // Top and bottom plot borders, drawn after the masks so they stay visible.
                e.Graphics.DrawLine(Pens.White, new Point(41, axisHeight + 10), new Point(this.Width - 200, axisHeight + 10));
                unitsPixel = (int)(scopeGridHeight * (scopeStartPointerY - Math.Floor(scopeStartPointerY)));
                unitsValue = (int)Math.Floor(scopeStartPointerY);
                cursorHeight = axisHeight;
                // Repeats the grid walk to place the Y labels. The extra +1 and <= let a label
                // fall exactly on the bottom border. Labels are centred at x = 20 in the left
                // margin.
                while (cursorHeight + unitsPixel + 1 >= 0)
                {
                    int cursor = (int)(cursorHeight + unitsPixel + 10);
                    if (cursor - 10 <= axisHeight && unitsValue % scopeGainY == 0)    //未超过X轴读数范围
                    {
                        e.Graphics.DrawString(unitsValue.ToString(), this.Font, Brushes.White, new PointF(20, cursor - this.Font.GetHeight() / 2), stringFormat);
                    }
                    cursorHeight -= scopeGridHeight;
                    unitsValue++;
                }
                // Left and right plot borders at x = 40 and x = 40 + axisWidth.
                e.Graphics.DrawLine(Pens.White, new Point(40, 10), new Point(40, this.Height-25));
                e.Graphics.DrawLine(Pens.White, new Point(axisWidth+40,10), new Point(axisWidth + 40, this.Height - 25));
                unitsPixel = (int)(scopeGridWidth * (Math.Floor(scopeStartPointerX) - scopeStartPointerX));
                unitsCount = 0;
                unitsValue = (int)Math.Floor(scopeStartPointerX);
                tt = 0;
                while (tt + unitsPixel <= axisWidth)
                {
                    int cursor = (int)(unitsPixel + tt + 40);
                    if (cursor >= 40 && unitsValue % scopeGainX == 0)
                    {
                        // X labels are centred under their grid lines, 7 px below the plot.
                        e.Graphics.DrawString(unitsValue.ToString(), this.Font, Brushes.White, new PointF(cursor, this.Height - 25 + 7), stringFormat);
                    }
                    tt += scopeGridWidth;
                    unitsValue++;
                    unitsCount++;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the sign of Delta counts, so a high-resolution wheel still moves one step per
        /// event. Wheel up subtracts 1, and OnPaint turns that into halving the gain (zoom in).
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (e.Delta != 0)
            {
                int flag;
                if (e.Delta > 0)
                {
                    flag = -1;
                }
                else
                {
                    flag = 1;
                }
                scrollValue += flag;
            }

            base.OnMouseWheel(e);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Empties the shared sample buffer and resets pan to the origin; the gains are kept.
            // Extremes are set to 0, so the next auto range always includes 0.
            SerialPortStruct.valueCount = 0;
            scopeStartX = 0;
            scopeStartY = 0;
            scopeStartPointerX = 0;
            scopeStartPointerY = 0;
            scopeOffsetPreX = 0;
            scopeOffsetPreY = 0;
            for (int i = 0; i < SerialPortStruct.valueMax.Length; i++)
            {
                SerialPortStruct.valueMax[i] = 0;
                SerialPortStruct.valueMin[i] = 0;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Lime marks the paused state. Pausing turns dots on and auto scaling off so the
            // frozen data can be inspected; resuming restores follow mode. The pause flag is set
            // on the waveShow instance reached through the main form.
            timer2.Enabled = !timer2.Enabled;
            if (button2.BackColor == Color.Lime)
            {
                button2.BackColor = Color.Cyan;
                ConfigNameSpace.softConfig.mainForm.tabControl_main.waveShow.pause = false;
                checkBox_Dot.Checked = false;
                checkBox_AutoX.Checked = checkBox_AutoY.Checked = true;
            }
            else
            {
                ConfigNameSpace.softConfig.mainForm.tabControl_main.waveShow.pause = true;
                button2.BackColor = Color.Lime;
                checkBox_Dot.Checked = true;
                checkBox_AutoX.Checked = checkBox_AutoY.Checked = false;
            }
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
        }

        private void checkBox12_CheckedChanged(object sender, EventArgs e)
        {
            // Resets the box to checked whenever it changes, so the frame-rate box cannot be
            // unchecked.
            checkBox12.Checked = true;
        }

        private void UserControl1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        //读取数据
        private void getScopeData()
        {
            // Imports rows into the shared buffer starting at row 0. The extremes are not reset
            // here, so earlier maxima and minimums still count.
            SerialPortStruct.valueCount = 0;
            for (int i = 1; i < scopeStr.GetLength(0); i++)
            {
                string scopeTmpStr = scopeStr[i];
                if (string.IsNullOrEmpty(scopeTmpStr) != true)
                {
                    // Each line must yield UartDataNum values, one per configured channel.
                    short[] Chanel = new short[ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum];
                    int index = 0, posStart = 0, posEnd = 0;
                    for (int ii = 0; ii<ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum; ii++)
                    {
                        // A value is taken only when a comma follows it. "1,2,3," gives three
                        // values and "1,2,3" gives two. An empty field as in "85,,0" fails
                        // conversion, adds nothing, and still uses one loop pass, so such a line
                        // comes up short.
                        posEnd = scopeTmpStr.IndexOf(',', posStart);
                        if (posEnd != -1)   //注意case 85,,0
                        {
                            string valueString;
                            valueString = scopeTmpStr.Substring(posStart, posEnd - posStart);
                            {
                                try
                                {
                                    Chanel[index] = Convert.ToInt16(valueString.Trim());
                                    index++;
                                    // Stops once every channel has a value, so extra fields are
                                    // ignored.
                                    if (index == ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum)
                                        break;
                                }
                                catch
                                { }
                            }
                        }
                        posStart = posEnd + 1;
                    }
                    //当数据缺失时跳过本行
                    if (index != ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum)
                    {
                        // Short lines are reported and skipped without taking a row.
                        PrileRex.shareOCX.commandShow1.show("Err", "检测到通道数与配置不一致,跳过", Color.Red);
                        continue;
                    }
                    // Shown channels are packed into the 11 display slots in order, and unused
                    // slots are blanked. With ChanelShow = [true, false, true], slot 0 gets
                    // channel 0, slot 1 gets channel 2, and slots 2 to 10 get 0 and an empty name.
                    int show_index = 0;
                    for (int ii = 0; ii < ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum; ii++)
                    {
                        SerialPortStruct.ChanelBuffer[ii] = Chanel[ii];
                        if (show_index < 11 && SerialPortStruct.ChanelShow[ii] == true)
                        {
                            SerialPortStruct.ChanelNameForTransfer[show_index] = SerialPortStruct.ChanelName[ii];
                            SerialPortStruct.valueBuffer[SerialPortStruct.valueCount, show_index] = SerialPortStruct.ChanelBuffer[ii];
                            if (SerialPortStruct.valueMax[show_index] < SerialPortStruct.ChanelBuffer[ii])
                            {
                                SerialPortStruct.valueMax[show_index] = SerialPortStruct.ChanelBuffer[ii];
                            }
                            if (SerialPortStruct.valueMin[show_index] > SerialPortStruct.ChanelBuffer[ii])
                            {
                                SerialPortStruct.valueMin[show_index] = SerialPortStruct.ChanelBuffer[ii];
                            }
                            show_index++;
                        }
                        for (int iii = show_index; iii < 11; iii++)
                        {
                            SerialPortStruct.ChanelNameForTransfer[iii] = "";
                            SerialPortStruct.valueBuffer[SerialPortStruct.valueCount, iii] = 0;
                        }
                    }
                    // One row is added per accepted line; valueBuffer's size is not checked.
                    SerialPortStruct.valueCount++;
                }
                else
                {
                    // A blank line ends the import, and later lines are ignored.
                    closeFile();
                    PrileRex.shareOCX.commandShow1.show("Warning", "数据导入结束", Color.Yellow);
                    break;
                }
            }
        } 

        private void button_local_Click(object sender, EventArgs e)
        {
            // Lets the user pick a .scope file and imports it into the shared buffers.
            OpenFileDialog or = new OpenFileDialog();
            // Starts in the DataFiles folder under the application base directory.
            or.InitialDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "DataFiles";    //设置打开路径
            or.Filter = "scope|*.scope|所有文件|*.*";//设置要选择的文件的类型
            or.RestoreDirectory = true;//恢复对话框的路径
            or.FilterIndex = 1;
            if (or.ShowDialog() == DialogResult.OK)
            {
                FileInfo fi = new FileInfo(or.FileName);//导入后获得此文件
                // Compared with ==, so only a lower-case ".scope" extension is accepted.
                if (fi.Extension == ".scope")//如果后缀等于scope
                { 
                    scopeStr = File.ReadAllLines(or.FileName);
                    // The first line must be exactly "__ScopeData" after trimming; otherwise
                    // nothing is imported.
                    if (scopeStr.Length > 0 && scopeStr[0].Trim() == "__ScopeData")
                    {
                        shareOCX.commandShow1.show("", "正在导入数据", Color.White);
                        getScopeData();
                        // Releases the lines once parsing is finished.
                        closeFile();
                    }
                    else
                    {
                        closeFile();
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
            // File.ReadAllLines has already closed the file, so this only drops the array of
            // lines.
            if (scopeStr != null)
            {
                scopeStr = null;
            }
        }
    }
}

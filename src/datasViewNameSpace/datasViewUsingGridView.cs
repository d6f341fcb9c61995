/*
 * Shows serial channels in a grid, three per row, where each channel has a name cell, a live value
 * cell and a show checkbox, all backed by the shared SerialPortStruct arrays. Load reads names and
 * show flags from section 8 of the shared store, writing defaults back, then builds the grid and
 * starts timer1. timer1 refreshes the value cells and turns timer2 on or off from the serial
 * control's combo box. timer2 fills the channel buffers with generated sine samples, saves them
 * and feeds up to 11 shown channels to the wave buffers. The buttons and checkbox clicks edit
 * names and flags and persist each change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ConfigNameSpace;

namespace datasViewNameSpace
{
    public partial class datasViewUsingGridView : UserControl
    {
        public datasViewUsingGridView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 130 is the sum of one channel's three column widths set in Load: 55 + 45 + 30.
        /// </summary>
        public const int oneChanelWidth = 130;
        /// <summary>
        /// Three channels per grid row, so 390.
        /// </summary>
        public const int oneLineWidth = oneChanelWidth * 3;
        /// <summary>
        /// 390 plus a 48 margin, the same as blankWidth, gives 438.
        /// </summary>
        public int mindataViewWidth = (oneLineWidth + 48);
        public const int blankWidth = 48;
        
        /// <summary>
        /// ChanelName and ChanelShow must be filled before the grid cells read them, and timer1 is
        /// started only after the grid exists.
        /// </summary>
        private void datasViewUsingGridView_Load(object sender, EventArgs e)
        {
            /******************************************************************/
            /*加载通道名称和复选框值*/
            /******************************************************************/
            for (int i = 0; i < serialCtrlNamsSpace.SerialPortStruct.ChanelName.Length; i++)
            {
                // Only the first UartDataNum channels get a stored name and flag; later name slots
                // are emptied so spare grid cells show blank, while their ChanelShow entries are
                // left untouched.
                if (i < softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum)
                {
                    // A result of "__Error" or blank means no usable name, so a default such as
                    // "3Ch" for channel 3 is used and written back for the next load.
                    string ss = PrileRex.shareOCX.fileManange1.getObject(8, "__Ch" + i.ToString() + "=", ";");
                    if (ss.Trim() == "__Error" || ss.Trim() == "")
                    {
                        serialCtrlNamsSpace.SerialPortStruct.ChanelName[i] = i.ToString() + "Ch";
                        PrileRex.shareOCX.fileManange1.refreshObject(8, "__Ch" + i.ToString() + "=", ";", serialCtrlNamsSpace.SerialPortStruct.ChanelName[i]);
                    }
                    else
                    {
                        serialCtrlNamsSpace.SerialPortStruct.ChanelName[i] = ss;
                    }
                    
                    // Missing show flags default to false and are stored; any stored text other
                    // than "True" reads as false.
                    ss = PrileRex.shareOCX.fileManange1.getObject(8, "__ChC" + i.ToString() + "=", ";");

                    if (ss.Trim() == "__Error" || ss.Trim() == "")
                    {
                        serialCtrlNamsSpace.SerialPortStruct.ChanelShow[i] = false;
                        PrileRex.shareOCX.fileManange1.refreshObject(8, "__ChC" + i.ToString() + "=", ";", serialCtrlNamsSpace.SerialPortStruct.ChanelShow[i].ToString());
                    }
                    else
                    {
                        if (ss.Trim() == "True")
                        {
                            serialCtrlNamsSpace.SerialPortStruct.ChanelShow[i] = true;
                        }
                        else
                        {
                            serialCtrlNamsSpace.SerialPortStruct.ChanelShow[i] = false;
                        }
                    }
                }
                else
                {
                    serialCtrlNamsSpace.SerialPortStruct.ChanelName[i] = ""; 
                }
                
            }
            // Channel group j uses columns 3j (name, 55), 3j+1 (value, 45) and 3j+2 (checkbox,
            // 30).
            for (int i = 0; i < 3; i++)
            {
                DataGridViewTextBoxColumn tt = new DataGridViewTextBoxColumn();
                tt.Width = 55;
                dataGridView1.Columns.Add(tt);
                DataGridViewTextBoxColumn tt1 = new DataGridViewTextBoxColumn();
                tt1.Width = 45;
                dataGridView1.Columns.Add(tt1);
                DataGridViewCheckBoxColumn check = new DataGridViewCheckBoxColumn();
                check.Width = 30;
                dataGridView1.Columns.Add(check);
            }
            // UartDataNum / 3 + 1 rows means rows * 3 always exceeds UartDataNum: 10 channels give
            // 4 rows of 12 cells, and 9 channels also give 4 rows.
            for (int i = 0; i < (softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum / 3 + 1); i++)
            {
                dataGridView1.Rows.Add(new DataGridViewRow());
            }

            for (int i = 0; i < (softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum / 3 + 1); i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // Channel index is row * 3 + group, so ChanelName and ChanelShow must hold at
                    // least rows * 3 entries.
                    dataGridView1[j * 3, i].Value = serialCtrlNamsSpace.SerialPortStruct.ChanelName[i * 3 + j];
                    if (serialCtrlNamsSpace.SerialPortStruct.ChanelShow[i * 3 + j] == true)
                    {
                        dataGridView1[j * 3 + 2, i].Value = true;
                    }
                    else
                    {
                        dataGridView1[j * 3 + 2, i].Value = false;
                    }
                    // Name cells form a checkerboard: even rows go cyan, yellow, cyan and odd rows
                    // go green, pink, green, by group parity.
                    if (i % 2 == 0)
                    {
                        if (j % 2 == 0)
                        {
                            dataGridView1[j * 3, i].Style.BackColor = Color.Cyan;
                        }
                        else
                        {
                            dataGridView1[j * 3, i].Style.BackColor = Color.Yellow;
                        }
                    }
                    else
                    {
                        if (j % 2 == 0)
                        {
                            dataGridView1[j * 3, i].Style.BackColor = Color.Green;
                        }
                        else
                        {
                            dataGridView1[j * 3, i].Style.BackColor = Color.LightPink;
                        }
                    }
                }
            }
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.AllowUserToResizeColumns = false;
            // Turning off the new-row line keeps the grid to exactly the channel rows added above.
            dataGridView1.AllowUserToAddRows = false;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Unticks every checkbox cell, spare ones included, then hides and persists false for each
        /// real channel.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < (softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum / 3 + 1); i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    dataGridView1[j * 3 + 2, i].Value = false;
                }
            }
            for (int i = 0; i < (softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum); i++)
            {
                serialCtrlNamsSpace.SerialPortStruct.ChanelShow[i] = false;
                PrileRex.shareOCX.fileManange1.refreshObject(8, "__ChC" + i.ToString() + "=", ";", serialCtrlNamsSpace.SerialPortStruct.ChanelShow[i].ToString());
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Any exception ends the loop silently; channels handled before it keep their new
            // names.
            try
            {
                for (int i = 0; i < (softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum / 3 + 1); i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        int locattion = i * 3 + j;
                        // Spare cells past the last channel stay blank and are not saved.
                        if (locattion >= softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum) continue;
                        // EditedFormattedValue picks up text still being typed in a cell that has
                        // not yet committed its edit.
                        string temp = dataGridView1[j * 3, i].EditedFormattedValue.ToString().Trim();
                        // Blank restores the default name; text starting with a digit is kept as
                        // typed, untrimmed; anything else gets the channel number prefixed, so
                        // "Temp" in channel 4 becomes "4Temp".
                        if (temp.Trim() == "")
                        {
                            serialCtrlNamsSpace.SerialPortStruct.ChanelName[locattion] = locattion.ToString() + "Ch";
                        }
                        else if (temp[0]>='0'&&temp[0]<='9')
                        {
                            serialCtrlNamsSpace.SerialPortStruct.ChanelName[locattion] = dataGridView1[j * 3, i].EditedFormattedValue.ToString();
                        }
                        else
                        {
                            serialCtrlNamsSpace.SerialPortStruct.ChanelName[locattion] = locattion.ToString() + dataGridView1[j * 3, i].EditedFormattedValue.ToString();
                        }
                        // The resulting name goes back into the cell and is stored under
                        // "__Ch<n>=".
                        dataGridView1[j * 3, i].Value = serialCtrlNamsSpace.SerialPortStruct.ChanelName[locattion];
                        PrileRex.shareOCX.fileManange1.refreshObject(8, "__Ch" + locattion.ToString() + "=", ";", serialCtrlNamsSpace.SerialPortStruct.ChanelName[locattion]);
                    }
                }
            } catch{}
        }

        /// <summary>
        /// Ticks every 107 ms once Load enables it; timer2's generator runs only while comboBox3
        /// has index 0, and every value cell, spare ones included, shows its ChanelBuffer entry.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            if (PrileRex.shareOCX.serialCtrl1.comboBox3.SelectedIndex == 0)
            {
                timer2.Enabled = true;
            }
            else
            {
                timer2.Enabled = false;
            }
            for (int i = 0; i < (softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum / 3 + 1); i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    dataGridView1[j * 3 + 1, i].Value = serialCtrlNamsSpace.SerialPortStruct.ChanelBuffer[i * 3 + j].ToString();
                    
                }
            }
        }
        /// <summary>
        /// Sine phase in radians, kept across timer2 ticks so the wave continues smoothly.
        /// </summary>
        double c = 0;
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Four samples per tick; the sine is taken before the phase advances by 0.06, so the
            // very first sample uses phase 0.
            for (int ii = 0; ii < 4; ii++)
            {
                double temp2 = Math.Sin(c);
                int j = 0;
                c += (double)0.06;
                int k = 0;
                int[] tempForSaveFile = new int[softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum];
                for (int i = 0; i < softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum; i++)
                {
                    // Amplitude scales with channel number: with sin = 0.5, channel 0 gives 500
                    // and channel 2 gives 1500; the cast truncates toward zero.
                    int temp = (int)(1000 * (i + 1) * temp2);
                    serialCtrlNamsSpace.SerialPortStruct.ChanelBuffer[i] = temp;
                    tempForSaveFile[k++] = temp;
                    // j is the display slot; only the first 11 shown channels, in channel order,
                    // get slots 0 to 10.
                    if (j < 11)
                    {
                        if (serialCtrlNamsSpace.SerialPortStruct.ChanelShow[i] == true)
                        {
                            serialCtrlNamsSpace.SerialPortStruct.ChanelNameForTransfer[j] = serialCtrlNamsSpace.SerialPortStruct.ChanelName[i];
                            // While the wave view is paused the slot name still updates, but max,
                            // min and the sample buffer are left alone.
                            if (ConfigNameSpace.softConfig.mainForm.tabControl_main.waveShow.pause == false)
                            {
                                if (temp > serialCtrlNamsSpace.SerialPortStruct.valueMax[j])
                                {
                                    serialCtrlNamsSpace.SerialPortStruct.valueMax[j] = temp;
                                }
                                if (temp < serialCtrlNamsSpace.SerialPortStruct.valueMin[j])
                                {
                                    serialCtrlNamsSpace.SerialPortStruct.valueMin[j] = temp;
                                }
                                // The sample goes into row valueCount, which advances only after
                                // all slots for this sample are set.
                                serialCtrlNamsSpace.SerialPortStruct.valueBuffer[serialCtrlNamsSpace.SerialPortStruct.valueCount, j] = serialCtrlNamsSpace.SerialPortStruct.ChanelBuffer[i];
                            }
                            j++;
                        }
                    }
                }
                fileManageNameSpace.fileManage.saveScopeData(tempForSaveFile);
                fileManageNameSpace.fileManage.appendExcelFile(tempForSaveFile);
                // Slots past the last shown channel get an empty name and a zero in the current
                // row, even while paused.
                if (j < 11)
                {
                    for (int i = j; i < 11; i++)
                    {
                        serialCtrlNamsSpace.SerialPortStruct.ChanelNameForTransfer[i] = "";
                        serialCtrlNamsSpace.SerialPortStruct.valueBuffer[serialCtrlNamsSpace.SerialPortStruct.valueCount, i] = 0;
                    }
                }
                // valueCount advances only when not paused and at least one channel is shown;
                // otherwise the next sample reuses the same row.
                if (ConfigNameSpace.softConfig.mainForm.tabControl_main.waveShow.pause == false)
                {
                    if (j > 0)
                    {
                        serialCtrlNamsSpace.SerialPortStruct.valueCount++;
                    }
                }
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the checkbox columns 2, 5 and 8 satisfy (column + 1) % 3 == 0; header clicks
            // have row -1 and are skipped.
            if (((e.ColumnIndex + 1) % 3 == 0) && e.RowIndex != -1)
            {
                // Column / 3 gives the group, so column 5 in row 2 is channel 7; spare cells past
                // UartDataNum are ignored.
                int chanel_location = e.RowIndex * 3 + e.ColumnIndex / 3;
                if (chanel_location >= softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum)
                {
                    return;
                }
                // The click fires before the checkbox value commits, so EditedFormattedValue gives
                // the new state.
                if (dataGridView1[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString() == "False")
                {
                    serialCtrlNamsSpace.SerialPortStruct.ChanelShow[e.RowIndex * 3 + e.ColumnIndex / 3] = false;
                }
                else
                {
                    int temp = 0;
                    // Counts channels already shown; the limit of 11 matches the display slots
                    // filled by timer2.
                    for (int i = 0; i < softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum; i++)
                    {
                        if (serialCtrlNamsSpace.SerialPortStruct.ChanelShow[i] == true)
                        {
                            temp++;
                        }
                    }
                    if (temp < 11)
                    {
                        serialCtrlNamsSpace.SerialPortStruct.ChanelShow[chanel_location] = true;
                    }
                    else
                    {
                        // Ending the edit first stops the pending checked state from overriding
                        // the reset to false, then the user is warned.
                        dataGridView1.EndEdit();
                        dataGridView1[e.ColumnIndex, e.RowIndex].Value = false;
                        serialCtrlNamsSpace.SerialPortStruct.ChanelShow[chanel_location] = false;
                        PrileRex.shareOCX.commandShow1.show("Warning", "已经显示" + 11 + "个通道，无法再显示", Color.Yellow);
                    }
                }
             // Persists the resulting flag, whether set, cleared or refused.
             PrileRex.shareOCX.fileManange1.refreshObject(8, "__ChC" + chanel_location.ToString() + "=", ";", serialCtrlNamsSpace.SerialPortStruct.ChanelShow[chanel_location].ToString());
                
            }
        }
    }
}

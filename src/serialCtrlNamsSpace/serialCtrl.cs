/*
 * Runs a Windows Forms control that opens and closes a serial port from a port name and baud rate
 * kept in a shared config store, and sends seven-byte checksummed commands. Each receive event
 * either prints the bytes to a debug text box as characters, decimal or hex, or appends them one
 * at a time to SerialPortStruct.receiveBuffer. There, frames are matched by header bytes and a
 * modulo-256 sum, copied into shared static buffers and saved through fileManage. The
 * mySerialPortIsOpen flag is set before each open or close and lets the receive loops stop early.
 * timer1 turns a frame counter into a rate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace serialCtrlNamsSpace
{
    public partial class serialCtrl : UserControl
    {
        /// <summary>
        /// Set by serialPortCtrl before the port is opened or closed. It is read on the receive
        /// thread, where every byte loop tests it so a close can cut a running loop short.
        /// </summary>
        private bool mySerialPortIsOpen = false;
        /**
         * 字节长度
         */
        private byte UartCmdLen = 7;
        /**
         * 串口命令数据
         */
        private Byte[] UartCmdBuffer = new byte[7];

        /// <summary>
        /// Counts waveform frames that pass their checksum. It is incremented on the receive thread
        /// and read and reset by timer1_Tick on the UI thread, so both sides use Interlocked.
        /// </summary>
        private int freequency=0;
        public serialCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores mode, port name and baud rate from the CC_SERIALPORT_INFO config entry. It then
        /// fills the port list, which happens after the port text is set, so the list itself comes
        /// from the system.
        /// </summary>
        private void serialCtrl_Load(object sender, EventArgs e)
        {
            /**
             * 配置Mode
             */
            string str = PrileRex.shareOCX.fileManange1.getObject((int)(fileManageNameSpace.fileManage.ConfigInfoEnum.CC_SERIALPORT_INFO), "Mode=", ";");
            // "__Error" or an empty string means the key is absent. In that case a default is
            // chosen and written back, so the next load finds a value.
            if (str.Trim() == "__Error" || str.Trim() == "")
            {
                // Assigning SelectedIndex raises comboBox3_SelectedIndexChanged when the index
                // changes. That handler stores the mode as well and closes the port unless the
                // text is 串口模式.
                comboBox3.SelectedIndex = 0;
                PrileRex.shareOCX.fileManange1.refreshObject((int)(fileManageNameSpace.fileManage.ConfigInfoEnum.CC_SERIALPORT_INFO), "Mode=", ";", comboBox3.SelectedIndex.ToString());
            }
            else if (str.Length == 1 && str[0] >= '0' && str[0] <= '9')
            {
                // The digit becomes the list index, so a stored "1" selects the second item.
                // Stored text that is not exactly one digit leaves the selection as it was.
                comboBox3.SelectedIndex = str[0] - '0';
            }

            // The chosen text is mirrored into the main form's serialCtrl settings, where code
            // elsewhere compares it against the item text.
            ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.mode = comboBox3.Text;

            /**
            * 串口号的读取
            */

            str = PrileRex.shareOCX.fileManange1.getObject((int)(fileManageNameSpace.fileManage.ConfigInfoEnum.CC_SERIALPORT_INFO), "Number=", ";");
            // A missing port number falls back to COM4 and is saved. Any stored text is used as
            // is, without checking that such a port exists.
            if (str.Trim() == "__Error" || str.Trim() == "")
            {
                comboBox1.Text = "COM4";
                PrileRex.shareOCX.fileManange1.refreshObject((int)(fileManageNameSpace.fileManage.ConfigInfoEnum.CC_SERIALPORT_INFO), "Number=", ";", comboBox1.Text);
            }
            else
            {
                comboBox1.Text = str;
            }


            /**
             * 串口波特率的读取
             */
            str = PrileRex.shareOCX.fileManange1.getObject((int)(fileManageNameSpace.fileManage.ConfigInfoEnum.CC_SERIALPORT_INFO), "Rate=", ";");
            // A missing rate falls back to 115200 and is saved. The text is only parsed when the
            // port is opened.
            if (str.Trim() == "__Error" || str.Trim() == "")
            {
                comboBox2.Text = "115200";
                PrileRex.shareOCX.fileManange1.refreshObject((int)(fileManageNameSpace.fileManage.ConfigInfoEnum.CC_SERIALPORT_INFO), "Rate=", ";", comboBox2.Text);
            }
            else
            {
                comboBox2.Text = str;
            }

            // Fills the drop-down with the ports present now. A saved name that is missing from
            // the list still stays in the text field.
            refreshPortNames();
        }

        /*
         * 发送命令与点击方式（不同）
         */
        public void SendCommandToMcu(Byte CmdType, Byte data)
        {
            // Builds a frame of four fixed header bytes, the command type, one data byte and a
            // checksum, and writes it in one call. It works only while the port is open; otherwise
            // a message box is shown and nothing is sent.
            if (mySerialPort.IsOpen)
            {
                byte i;
                byte checkSum = 0;
                UartCmdBuffer[0] = 0xff;
                UartCmdBuffer[1] = 0x55;
                UartCmdBuffer[2] = 0xaa;
                UartCmdBuffer[3] = 0x77;
                UartCmdBuffer[4] = CmdType;
                UartCmdBuffer[5] = data;

                // Byte addition wraps, so checkSum is the sum of bytes 0 to 5 modulo 256. The
                // header bytes alone add up to 629, leaving 117, so CmdType 1 with data 2 gives
                // 120.
                for (i = 0; i < UartCmdLen - 1; i++)
                {
                    checkSum += UartCmdBuffer[i];
                }
                UartCmdBuffer[6] = checkSum;

                PrileRex.shareOCX.commandShow1.show("Message", "SendingCmd..", Color.White);
                // UartCmdBuffer is a field shared by every call. Two calls at once from different
                // threads would write the same seven bytes.
                mySerialPort.Write(UartCmdBuffer, 0, UartCmdLen);
                PrileRex.shareOCX.commandShow1.show("Message", "CmdSendOk", Color.White);
            }
            else
            {
                MessageBox.Show("Error!\nOpen serialPort First.");
            }
        }

        /****************************************
         * Function: 打开串口
         ****************************************/
        private void OpenMySerialPort()
        {
            try
            {
                // A port name that is not usable, or a baud text that is not a number, throws in
                // these lines. That exception goes to the catch below.
                mySerialPort.PortName = comboBox1.Text;
                mySerialPort.BaudRate = Convert.ToInt32(comboBox2.Text);
                mySerialPort.ReadBufferSize = 10000;

                // serialPortCtrl calls this method only when the port is not open, so on that path
                // the Close has no effect before Open.
                mySerialPort.Close();
                mySerialPort.Open();

                // Clears bytes the driver already holds, so decoding starts on data that arrives
                // after the open.
                mySerialPort.DiscardInBuffer();
                // Mono从不触发DataReceived，串口打开期间由后台线程轮询
                if (Type.GetType("Mono.Runtime") != null)
                {
                    // The thread runs monoPoll until IsOpen turns false. Being a background
                    // thread, it does not keep the process alive on exit.
                    new System.Threading.Thread(monoPoll) { IsBackground = true }.Start();
                }

                button1.Text = "Close(&D)";
                // The old image is disposed to release its resources before the new one replaces
                // it. The bitmap path is relative to the current working directory.
                if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
                pictureBox1.Image = new Bitmap("BlueTooth.png");
                PrileRex.shareOCX.commandShow1.show("Message", "Port Open", Color.White);
                System.Media.SystemSounds.Exclamation.Play();
            }
            catch
            {
                // A missing or busy port, or a non-numeric baud rate, throws before the button
                // text changes. The control therefore still offers Open.
                PrileRex.shareOCX.commandShow1.show("Message", "串口不能使用", Color.White);
                System.Media.SystemSounds.Hand.Play();
            }
        }

        /// <summary>
        /// Replaces DataReceived on Mono: every 10 ms it checks for waiting bytes and calls the
        /// handler directly. The event argument is null, and the handler never reads it. The loop
        /// ends once the port closes, and any exception ends the thread silently.
        /// </summary>
        private void monoPoll()
        {
            try
            {
                while (mySerialPort.IsOpen)
                {
                    if (mySerialPort.BytesToRead > 0)
                    {
                        mySerialPort_DataReceived(mySerialPort, null);
                    }
                    System.Threading.Thread.Sleep(10);
                }
            }
            catch
            {
            }
        }

        private void CloseMySerialPort()
        {
            try
            {
                // After the close, the button and image switch back to their closed state. That
                // happens even when the port was already closed, as on a mode change.
                mySerialPort.Close();
                button1.Text = "Open(&D)";
                if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
                pictureBox1.Image = new Bitmap("BlueTooth2.png");

                // If recording of serial data was on, closing also turns it off and clears
                // createTXTFile. A message then says where the data was saved.
                if (ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.saveSerialData == true)
                {
                    ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.saveSerialData = false;
                    ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.createTXTFile = false;
                    PrileRex.shareOCX.commandShow1.show("Message", "停止储存串口数据,数据已经保存到安装目录下", Color.Yellow);
                }
            }

            catch
            {
                System.Media.SystemSounds.Hand.Play();
            }
        }
        /// <summary>
        /// Toggles the port: it opens when closed and closes when open. It is public, so other code
        /// can trigger the same action as the button.
        /// </summary>
        public void serialPortCtrl()
        {
            // The button stays disabled during the open or close. It is re-enabled in every case,
            // because both helpers catch their own exceptions.
            button1.Enabled = false;

            if (!mySerialPort.IsOpen)
            {
                mySerialPortIsOpen = true;
                OpenMySerialPort();
            }
            else
            {
                // The flag is cleared before Close, so a handler loop still draining bytes on the
                // worker thread breaks out at its next check.
                mySerialPortIsOpen = false;
                CloseMySerialPort();
            }

            button1.Enabled = true;
        }

        /****************************************
            * Function: 打开串口
            ****************************************/
        private void button1_Click(object sender, EventArgs e)
        {
            serialPortCtrl();
        }

        /********************************************
        * Function : 串口事件处理函数
        ********************************************/
        private void mySerialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            /**
             * 和协议之间的串口工具功能
             */
            try
            {
                // When the debug checkbox of the shared serialCtrl1 instance is ticked, bytes are
                // only shown as text. Protocol decoding is skipped for this event.
                if (PrileRex.shareOCX.serialCtrl1.checkBox1.Checked == true)
                {
                    try
                    {
                        // Dropping any partial frame means decoding starts from an empty buffer
                        // once the debug display is turned off again.
                        SerialPortStruct.receiveCount = 0;
                        if (PrileRex.shareOCX.debugHelper1.radioButtonChar.Checked == true)
                        {
                            char ch;
                            /*
                             * 串口数据显示CPU占用率过高解决
                             */
                            string totalStr = "";
                            // Bytes are gathered into one string and appended with a single
                            // BeginInvoke. Invoking once per byte would flood the UI thread. Each loop
                            // stops as soon as the view mode changes or the port is being closed.
                            while (mySerialPort.BytesToRead > 0)
                            {
                                if (PrileRex.shareOCX.serialCtrl1.checkBox1.Checked == false || PrileRex.shareOCX.debugHelper1.radioButtonChar.Checked == false || mySerialPortIsOpen == false)
                                {
                                    break;
                                }
                                // ReadByte yields 0 to 255 here, and each value becomes the char
                                // with that code, so 65 shows as A. No text encoding is applied.
                                ch = Convert.ToChar(mySerialPort.ReadByte());
                                totalStr += ch.ToString();

                            }
                            // DataReceived runs on a worker thread, so the text box must be
                            // updated on the UI thread; BeginInvoke does not wait for it, so a
                            // port close running there cannot deadlock with this handler.
                            PrileRex.shareOCX.debugHelper1.richTextBox1.BeginInvoke((MethodInvoker)delegate()
                            {
                                PrileRex.shareOCX.debugHelper1.richTextBox1.AppendText(totalStr);
                                PrileRex.shareOCX.debugHelper1.richTextBox1.ScrollToCaret();
                            });
                        }
                        else if (PrileRex.shareOCX.debugHelper1.radioButtonTen.Checked == true)
                        {
                            byte ch;
                            string totalStr = "";
                            while (mySerialPort.BytesToRead > 0)
                            {
                                if (PrileRex.shareOCX.serialCtrl1.checkBox1.Checked == false || PrileRex.shareOCX.debugHelper1.radioButtonTen.Checked == false || mySerialPortIsOpen == false)
                                {
                                    break;
                                }
                                // In decimal view each byte is padded to three digits and followed
                                // by a space, so 7 shows as "007 " and 255 as "255 ".
                                ch = Convert.ToByte(mySerialPort.ReadByte());
                                /**
                                * 在非代码区收到正确字符（ff）显示异常（锟斤拷）
                                */
                                totalStr += ch.ToString("000") + " ";

                            }

                            PrileRex.shareOCX.debugHelper1.richTextBox1.BeginInvoke((MethodInvoker)delegate()
                            {
                                PrileRex.shareOCX.debugHelper1.richTextBox1.AppendText(totalStr);
                                PrileRex.shareOCX.debugHelper1.richTextBox1.ScrollToCaret();
                            });
                        }
                        else
                        {
                            byte ch;
                            string totalStr = "";
                            while (mySerialPort.BytesToRead > 0)
                            {
                                if (PrileRex.shareOCX.serialCtrl1.checkBox1.Checked == false || PrileRex.shareOCX.debugHelper1.radioButtonHex.Checked == false || mySerialPortIsOpen == false)
                                {
                                    break;
                                }
                                ch = Convert.ToByte(mySerialPort.ReadByte());
                                // In hex view each byte becomes two upper-case digits and a space,
                                // so 10 shows as "0A " and 255 as "FF ".
                                totalStr += ch.ToString("X2") + " ";
                            }

              /*
       * 串口数据显示CPU占用率过高解决
       */
                            PrileRex.shareOCX.debugHelper1.richTextBox1.BeginInvoke((MethodInvoker)delegate()
                            {
                                PrileRex.shareOCX.debugHelper1.richTextBox1.AppendText(totalStr);
                                PrileRex.shareOCX.debugHelper1.richTextBox1.ScrollToCaret();
                            });
                        }
                        // Returning here keeps the debug path from also filling receiveBuffer, so
                        // the shown bytes are never decoded as frames.
                        return;
                    }
                    catch
                    {
                        // A read failure, such as the port closing mid-loop, drops the rest of
                        // this event without any message.
                        return;
                    }
                }
                // Reads one byte per pass, then checks every known frame format against the bytes
                // that end at this one. Each successful decode resets receiveCount, so the next
                // frame is collected from index 0.
                while (mySerialPortIsOpen && mySerialPort.BytesToRead > 0)
                {
                    // When the buffer is full, the else branch resets receiveCount without
                    // reading. The partial data is discarded and the next pass starts collecting
                    // again.
                    if (SerialPortStruct.receiveCount < SerialPortStruct.receiveBuffer.Length)
                    {
                        byte data = Convert.ToByte(mySerialPort.ReadByte());
                        // After the append, the last totalOneSeriesData bytes are tested as one
                        // frame: three bytes equal to check1 to check3 at its start, then a
                        // checksum. With totalOneSeriesData 12 and receiveCount 20, the frame
                        // starts at index 8.
                        SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount++] = data;
                        /**
                        * 解码正确一组数据
                        */
                        if ((SerialPortStruct.receiveCount >= ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.totalOneSeriesData)
                            && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.totalOneSeriesData] == ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.check1)
                            && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.totalOneSeriesData + 1] == ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.check2)
                            && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.totalOneSeriesData + 2] == ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.check3)
                            )
                        {
                            // Adds every frame byte except the last, keeping the total below 256
                            // at each step. The frame is accepted only if the total equals the
                            // last byte, the same scheme SendCommandToMcu uses.
                            int sum = 0;

                            for (int i = 0; i < ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.totalOneSeriesData - 1; i++)
                            {
                                sum += SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.totalOneSeriesData + i];
                                sum %= 256;
                            }
                            /**
                            * 一组数据解码成功
                            */
                            if (sum == SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - 1])
                            {
                                System.Threading.Interlocked.Increment(ref freequency);	//频率计算
                                // valueBuffer has one row per stored frame. When every row is
                                // used, the else branch sets valueCount back to 0 without storing
                                // this frame and without resetting receiveCount.
                                if (SerialPortStruct.valueCount < SerialPortStruct.valueBuffer.GetLength(0))
                                {
                                    int txtCount = 0;
                                    // txtData collects every channel in order, shown or not, for
                                    // the two save calls below.
                                    int[] txtData = new int[ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum];
                                    /**
                                    * 数据转为int型数据
                                    */
                                    int totalShow = 0;
                                    // Channel i sits at frame offsets 3+2i and 4+2i, high byte
                                    // first. Channel 0 is therefore the two bytes right after the
                                    // three header bytes.
                                    for (int i = 0; i < ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum; i++)
                                    {
                                        /*
                                         * 补码的形式，硬件发过来的数据是int或者short型，电脑采用这种方式处理数据
                                         */
                                        int iData = (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount + (i) * 2 - ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.totalOneSeriesData + 3] << 8) + SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount + (i) * 2 - ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.totalOneSeriesData + 4];
                                        // A 16-bit value above 32767 is read as two's complement.
                                        // For example 0xFFFE gives 65534, ~65534 + 65537 is 2, and
                                        // times -1 that is -2.
                                        if (iData > 32767)
                                        {
                                            iData = ((~iData + 65537) * -1);
                                        }
                                        // ChanelBuffer keeps the latest value of every channel,
                                        // whether or not the channel is shown.
                                        SerialPortStruct.ChanelBuffer[i] = iData;
                                        txtData[txtCount++] = iData;
                                        /* 开始一帧数据的组织与分配
                                         * 通过串口发送通道勾选数据来决定
                                         */
                                        if (totalShow < 11 && SerialPortStruct.ChanelShow[i] == true)
                                        {
                                            // Shown channels are packed into columns 0 to 10 in
                                            // channel order, so with channels 0, 2 and 5 ticked
                                            // they fill columns 0, 1 and 2. Shown channels beyond
                                            // the eleventh column are skipped.
                                            SerialPortStruct.ChanelNameForTransfer[totalShow] = SerialPortStruct.ChanelName[i];
                                            // While the waveform view is paused, column names
                                            // still follow the ticked channels, but values,
                                            // minimum and maximum are left untouched.
                                            if (ConfigNameSpace.softConfig.mainForm.tabControl_main.waveShow.pause == false)
                                            {
                                                if (iData > SerialPortStruct.valueMax[totalShow])
                                                {
                                                    SerialPortStruct.valueMax[totalShow] = iData;
                                                }
                                                if (iData < SerialPortStruct.valueMin[totalShow])
                                                {
                                                    SerialPortStruct.valueMin[totalShow] = iData;
                                                }
                                                SerialPortStruct.valueBuffer[SerialPortStruct.valueCount, totalShow] = SerialPortStruct.ChanelBuffer[i];
                                            }
                                            totalShow++;
                                        }
                                    }
                                    // Every frame that passes the checksum is saved with all
                                    // channels, even while paused.
                                    fileManageNameSpace.fileManage.saveScopeData(txtData);
                                    fileManageNameSpace.fileManage.appendExcelFile(txtData);

                                    // Columns after the last shown channel are blanked in this
                                    // row, so stale names or values from an earlier layout do not
                                    // remain.
                                    if (totalShow < 11)
                                    {
                                        for (int i = (int)totalShow; i < 11; i++)
                                        {
                                            SerialPortStruct.ChanelNameForTransfer[i] = "";
                                            SerialPortStruct.valueBuffer[SerialPortStruct.valueCount, i] = 0;
                                        }
                                    }
                                    // The row is kept only when not paused and at least one
                                    // channel is shown; otherwise the next frame writes over the
                                    // same row.
                                    if (ConfigNameSpace.softConfig.mainForm.tabControl_main.waveShow.pause == false && totalShow > 0)
                                    {
                                        SerialPortStruct.valueCount++;
                                    }

                                    // The frame has been consumed, so collection restarts at index
                                    // 0. A frame that had no free row keeps its bytes.
                                    SerialPortStruct.receiveCount = 0;
                                }
                                else
                                {
                                    SerialPortStruct.valueCount = 0;
                                }
                            }
                        }

                        /*
                         * 摄像头等应输出的其他数据解码处理
                         */
                        switch (ConfigNameSpace.softConfig.groupID)
                        {
                            // This check runs for every byte, after the waveform check above. If
                            // that check just consumed a frame, these decoders start again from
                            // receiveCount 0. Groups 1 and 2 share the same camera decoding.
                            case 1://ADC
                            case 2://mma8451
                                {
                                    // This break leaves the whole switch, so no camera, CCD or
                                    // magnetic decoding happens while unregistered.
                                    if (ConfigNameSpace.softConfig.IsRegistered == false)
                                    {
                                        break;
                                    }
                                    /**
                                     * 道路解码
                                     */
                                    if ((CameraNameSpace.cameraInfo.cameraMode == 1) && (SerialPortStruct.receiveCount >= CameraNameSpace.cameraInfo.roadTotalDataNumber)
                                            && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - CameraNameSpace.cameraInfo.roadTotalDataNumber] == CameraNameSpace.cameraInfo.roadHead1)
                                            && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - CameraNameSpace.cameraInfo.roadTotalDataNumber + 1] == CameraNameSpace.cameraInfo.roadHead2)
                                            && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - CameraNameSpace.cameraInfo.roadTotalDataNumber + 2] == CameraNameSpace.cameraInfo.roadHead3)
                                        )
                                    {
                                        // In camera mode 1, a road frame is three head bytes, a
                                        // payload and a checksum. The checksum is computed the
                                        // same way as for waveform frames.
                                        int sum = 0;
                                        for (int i = 0; i < CameraNameSpace.cameraInfo.roadTotalDataNumber - 1; i++)
                                        {
                                            sum += SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - CameraNameSpace.cameraInfo.roadTotalDataNumber + i];
                                            sum %= 256;
                                        }
                                        /**
                                        * 一组数据解码成功
                                        */
                                        if (sum == SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - 1])
                                        {
                                            // The payload is the total minus three head bytes and
                                            // one checksum byte, so with a total of 10 the six
                                            // bytes from frame offset 3 are copied.
                                            for (int i = 0; i < CameraNameSpace.cameraInfo.roadTotalDataNumber - 3 - 1; i++)
                                            {
                                                CameraNameSpace.cameraInfo.uartRoadBuffer[i] = SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - CameraNameSpace.cameraInfo.roadTotalDataNumber + 3 + i];
                                            }
                                            fileManageNameSpace.fileManage.saveCameraData(CameraNameSpace.cameraInfo.uartRoadBuffer);
                                            SerialPortStruct.receiveCount = 0;
                                        }
                                    }

                                    /**
                                     * 图像解码
                                    */
                                    if (CameraNameSpace.cameraInfo.cameraMode == 2)
                                    {
                                        // Images arrive line by line. IsUartImgStarted chooses
                                        // between looking for a first line, which has a head, and
                                        // collecting the following lines, which have none.
                                        if (CameraNameSpace.cameraInfo.IsUartImgStarted == false)
                                        {
                                            if ((SerialPortStruct.receiveCount >= CameraNameSpace.cameraInfo.uartImgFirstLineTotalBytes)
                                            && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - CameraNameSpace.cameraInfo.uartImgFirstLineTotalBytes] == CameraNameSpace.cameraInfo.imgHead1)
                                            && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - CameraNameSpace.cameraInfo.uartImgFirstLineTotalBytes + 1] == CameraNameSpace.cameraInfo.imgHead2)
                                            && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - CameraNameSpace.cameraInfo.uartImgFirstLineTotalBytes + 2] == CameraNameSpace.cameraInfo.imgHead3)
                                            && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - CameraNameSpace.cameraInfo.uartImgFirstLineTotalBytes + 3] == CameraNameSpace.cameraInfo.imgHead4)
                                            && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - 2] == CameraNameSpace.cameraInfo.imgRowEnd1)
                                            && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - 2 + 1] == CameraNameSpace.cameraInfo.imgRowEnd2)
                                            )
                                            {
                                                // A first line must start with four head bytes and
                                                // end with the two row-end bytes. When it does,
                                                // assembly starts over from row 0.
                                                CameraNameSpace.cameraInfo.IsUartImgStarted = true;
                                                CameraNameSpace.cameraInfo.uartImgHpointer = 0;
                                                CameraNameSpace.cameraInfo.uartImgWpointer = 0;
                                                int writeIndex = CameraNameSpace.cameraInfo.uartImgHpointer * CameraNameSpace.cameraInfo.uartImgWidth;
                                                // Pixels start right after the four head bytes, and
                                                // uartImgWidth bytes are copied into row 0 of
                                                // uartImgBuffer.
                                                int readIndex = SerialPortStruct.receiveCount - CameraNameSpace.cameraInfo.uartImgFirstLineTotalBytes + 4;
                                                for (int i = 0; i < CameraNameSpace.cameraInfo.uartImgWidth; i++)
                                                {
                                                    CameraNameSpace.cameraInfo.uartImgBuffer[writeIndex] = SerialPortStruct.receiveBuffer[readIndex + i];
                                                    writeIndex++;
                                                }
                                                CameraNameSpace.cameraInfo.uartImgHpointer++;
                                                SerialPortStruct.receiveCount = 0;
                                            }
                                        }
                                        else
                                        {
                                            if ((SerialPortStruct.receiveCount >= CameraNameSpace.cameraInfo.uartImgWidth + 2) && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - 2] == CameraNameSpace.cameraInfo.imgRowEnd1) && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - 2 + 1] == CameraNameSpace.cameraInfo.imgRowEnd2))
                                            {
                                                // A later line is uartImgWidth pixels followed by
                                                // the two row-end bytes. It is written to the row
                                                // given by uartImgHpointer.
                                                int writeIndex = CameraNameSpace.cameraInfo.uartImgHpointer * CameraNameSpace.cameraInfo.uartImgWidth;
                                                // With a width of 80 and receiveCount 82, reading
                                                // starts at index 0, just before the 80 pixels and
                                                // the two end bytes.
                                                int readIndex = SerialPortStruct.receiveCount - CameraNameSpace.cameraInfo.uartImgWidth - 2;
                                                for (int i = 0; i < CameraNameSpace.cameraInfo.uartImgWidth; i++)
                                                {
                                                    CameraNameSpace.cameraInfo.uartImgBuffer[writeIndex] = SerialPortStruct.receiveBuffer[readIndex + i];
                                                    writeIndex++;
                                                }
                                                CameraNameSpace.cameraInfo.uartImgHpointer++;
                                                SerialPortStruct.receiveCount = 0;
                                                // Once the last row is filled, the image is flagged
                                                // as ready and the next line is searched for as a
                                                // new first line.
                                                if (CameraNameSpace.cameraInfo.uartImgHpointer >= CameraNameSpace.cameraInfo.uartImgHeight)
                                                {
                                                    CameraNameSpace.cameraInfo.IsUartImgStarted = false;
                                                    CameraNameSpace.cameraInfo.IsUartImgRefreshOk = true;
                                                }
                                            }
                                            else if (SerialPortStruct.receiveCount > CameraNameSpace.cameraInfo.uartImgWidth * 3)
                                            {
                                                // If more than three widths of bytes gather without
                                                // a row end, assembly is abandoned. Rows already
                                                // written stay in the buffer.
                                                CameraNameSpace.cameraInfo.IsUartImgStarted = false;
                                            }
                                        }
                                    }

                                }
                                break;
                            // A CCD frame is three head bytes, a CCD id, the line data and a
                            // checksum. It is decoded only when CCD_Mode is 1.
                            case 3://CCD解码
                                {
                                    if (ConfigNameSpace.softConfig.IsRegistered == false)
                                    {
                                        break;
                                    }
                                    if ((ccdNameSpace.ccdClass.CCD_Mode == 1) && (SerialPortStruct.receiveCount >= ccdNameSpace.ccdClass.CCDtotalDataNum)
                                        && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - ccdNameSpace.ccdClass.CCDtotalDataNum] == ccdNameSpace.ccdClass.head1)
                                        && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - ccdNameSpace.ccdClass.CCDtotalDataNum + 1] == ccdNameSpace.ccdClass.head2)
                                        && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - ccdNameSpace.ccdClass.CCDtotalDataNum + 2] == ccdNameSpace.ccdClass.head3)
                                    )
                                    {
                                        int sum = 0;
                                        int i;
                                        for (i = 0; i < ccdNameSpace.ccdClass.CCDtotalDataNum - 1; i++)
                                        {
                                            sum += SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - ccdNameSpace.ccdClass.CCDtotalDataNum + i];
                                            sum %= 256;
                                        }
                                        /**
                                        * 一组数据解码成功
                                        */
                                        if (sum == SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - 1])
                                        {
                                            byte ccdId = 0;
                                            byte[] ccdDataBuffer = new byte[ccdNameSpace.ccdClass.CCDtotalDataNum + 1];
                                            // The id at frame offset 3 picks the row of ccdData
                                            // and also leads the saved record.
                                            ccdId = SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - ccdNameSpace.ccdClass.CCDtotalDataNum + 3];
                                            ccdDataBuffer[0] = ccdId;
                                            // A frame whose id is not below ccdNumbers passes the
                                            // checksum but is dropped; receiveCount is still reset
                                            // afterwards.
                                            if (ccdId < ccdNameSpace.ccdClass.ccdNumbers)
                                            {
                                                // The data length is the total minus three head
                                                // bytes, the id and the checksum, so a total of 133
                                                // gives 128 bytes.
                                                for (i = 0; i < ccdNameSpace.ccdClass.CCDtotalDataNum - 5; i++)
                                                {
                                                    SerialPortStruct.ccdData[ccdId, i] = SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - ccdNameSpace.ccdClass.CCDtotalDataNum + 3 + 1 + i];
                                                    ccdDataBuffer[1 + i] = SerialPortStruct.ccdData[ccdId, i];
                                                }
                                                /**
                                                * 图像解码
                                                */
                                                if (ccdNameSpace.ccdClass.CCD_Mode == 1 && ccdNameSpace.ccdClass.pause == false)
                                                {
                                                    // Lines wrap around the image height, so with
                                                    // imgRealHeight 100 the 250th line counted goes into
                                                    // row 50, replacing older data.
                                                    int realLine = ccdNameSpace.ccdClass.ccds[ccdId].totalLines % ccdNameSpace.ccdClass.ccds[ccdId].imgRealHeight;
                                                    int commonPointer = realLine * ccdNameSpace.ccdClass.width;
                                                    for (i = 0; i < ccdNameSpace.ccdClass.width; i++)
                                                    {
                                                        ccdNameSpace.ccdClass.imgBuffer[ccdId, commonPointer + i] = SerialPortStruct.ccdData[ccdId, i];
                                                    }
                                                    ccdNameSpace.ccdClass.ccds[ccdId].totalLines++;
                                                }
                                                /*保存一行数据*/
                                                fileManageNameSpace.fileManage.saveCCDData(ccdDataBuffer);
                                            }
                                            // The frame is consumed whether or not its id was in
                                            // range.
                                            SerialPortStruct.receiveCount = 0;
                                        }
                                    }
                                }
                                break;
                            // Two magnetic frame formats are checked in turn, each with two head
                            // bytes and a trailing checksum.
                            case 4://MAG磁感
                                {
                                    if (ConfigNameSpace.softConfig.IsRegistered == false)
                                    {
                                        break;
                                    }
                                    if ((SerialPortStruct.receiveCount >= MagNameSpace.MagGroup.magTotalNum)
                                        && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - MagNameSpace.MagGroup.magTotalNum] == MagNameSpace.MagGroup.head1) && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - MagNameSpace.MagGroup.magTotalNum + 1] == MagNameSpace.MagGroup.head2)
                                    )
                                    {
                                        int sum = 0;
                                        int i;
                                        for (i = 0; i < MagNameSpace.MagGroup.magTotalNum - 1; i++)
                                        {
                                            sum += SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - MagNameSpace.MagGroup.magTotalNum + i];
                                            sum %= 256;
                                        }
                                        /**
                                        * 一组数据解码成功
                                        */
                                        if (sum == SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - 1])
                                        {

                                            // Index 0 of the saved record holds a format marker, 0
                                            // here, and the decoded values follow from index 1.
                                            short[] magData = new short[MagNameSpace.MagGroup.magNum + 1];
                                            magData[0] = 0;	//电磁感应类型
                                            for (i = 0; i < MagNameSpace.MagGroup.magNum; i++)
                                            {
                                                // Value i sits at frame offsets 2+2i and 3+2i, high
                                                // byte first, and is sign-converted the same way as
                                                // the waveform channels.
                                                int iData = (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount + (i) * 2 - MagNameSpace.MagGroup.magTotalNum + 2] << 8) + SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount + (i) * 2 - MagNameSpace.MagGroup.magTotalNum + 3];
                                                if (iData > 32767)
                                                {
                                                    iData = ((~iData + 65537) * -1);
                                                }
                                                SerialPortStruct.MagData[i] = (short)iData;
                                                magData[i + 1] = (short)iData;
                                            }
                                            /*保存一行数据*/
                                            fileManageNameSpace.fileManage.saveMAGData(magData);
                                            SerialPortStruct.receiveCount = 0;
                                        }
                                    }

                                    /*电磁3*/
                                    if ((SerialPortStruct.receiveCount >= MagNameSpace.MagGroup.magTotalNum1)
                                        && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - MagNameSpace.MagGroup.magTotalNum1] == MagNameSpace.MagGroup.head11) && (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - MagNameSpace.MagGroup.magTotalNum1 + 1] == MagNameSpace.MagGroup.head22)
                                    )
                                    {
                                        // The second format uses the fields ending in 1 for its
                                        // length, heads and value count. It fills MagData1 and is
                                        // saved with marker 1.
                                        int sum = 0;
                                        int i;
                                        for (i = 0; i < MagNameSpace.MagGroup.magTotalNum1 - 1; i++)
                                        {
                                            sum += SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - MagNameSpace.MagGroup.magTotalNum1 + i];
                                            sum %= 256;
                                        }
                                        /**
                                        * 一组数据解码成功
                                        */
                                        if (sum == SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount - 1])
                                        {
                                            // The array is sized from magNum1, the count that
                                            // the loop below runs to.
                                            short[] magData = new short[MagNameSpace.MagGroup.magNum1 + 1];
                                            magData[0] = 1;	//电磁感应类型
                                            for (i = 0; i < MagNameSpace.MagGroup.magNum1; i++)
                                            {
                                                int iData = (SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount + (i) * 2 - MagNameSpace.MagGroup.magTotalNum1 + 2] << 8) + SerialPortStruct.receiveBuffer[SerialPortStruct.receiveCount + (i) * 2 - MagNameSpace.MagGroup.magTotalNum1 + 3];
                                                if (iData > 32767)
                                                {
                                                    iData = ((~iData + 65537) * -1);
                                                }
                                                SerialPortStruct.MagData1[i] = (short)iData;
                                                magData[i + 1] = (short)iData;
                                            }
                                            /*保存一行数据*/
                                            fileManageNameSpace.fileManage.saveMAGData(magData);
                                            SerialPortStruct.receiveCount = 0;
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Reached only when the buffer is full. The byte is not read here, so the
                        // next pass reads it into an empty buffer.
                        SerialPortStruct.receiveCount = 0;
                    }
                }

            }
            catch
            {
            }
        }

        /* 串口模式与学习模式的切换 */
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The mode is stored as its list index, which the load code reads back only when it is
            // a single digit.
            PrileRex.shareOCX.fileManange1.refreshObject((int)(fileManageNameSpace.fileManage.ConfigInfoEnum.CC_SERIALPORT_INFO), "Mode=", ";", comboBox3.SelectedIndex.ToString());
            ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.mode = comboBox3.Text;
            // Leaving 串口模式 closes the port. CloseMySerialPort runs even if the port is already
            // closed, resetting the button and image.
            if (ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.mode != "串口模式")
            {
                CloseMySerialPort();
            }

        }


        /**
        * 保存串口号
        */
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The port name is saved on each list selection, but not when the name is typed by
            // hand.
            PrileRex.shareOCX.fileManange1.refreshObject((int)(fileManageNameSpace.fileManage.ConfigInfoEnum.CC_SERIALPORT_INFO), "Number=", ";", comboBox1.Text);
        }
        /**
        * 刷新端口号函数
        */
        void refreshPortNames()
        {
            /* 删除comboBox1原有的项 */
            comboBox1.Items.Clear();

            // GetPortNames returns the names the system reports, in no set order.
            string[] PortList = System.IO.Ports.SerialPort.GetPortNames();	/* 获取新的端口 */
            int i = PortList.GetLength(0);

            if (i > 0)
            {
                for (int j = 0; j < i; j++)
                {
                    string s = PortList[j];
                    // The first three characters, the "COM" prefix, are dropped. One or two
                    // leading digits are then rebuilt into the name.
                    s = s.Remove(0, 3);
                    if (s.Length >= 1)
                    {
                        int v = 4;
                        int v1 = 0;
                        // For "COM12" the rest is "12", so v becomes 1 × 10 + 2 = 12. For "COM3"
                        // it is just 3. Characters after the second digit are dropped.
                        v = s[0] - '0';
                        if (s.Length > 1 && s[1] <= '9' && s[1] >= '0')
                        {
                            v1 = s[1] - '0';
                            v *= 10;
                        }
                        v += v1;
                        PortList[j] = "COM" + v.ToString();
                    }
                }
                // With no ports found the list stays empty, and the typed or loaded text is kept.
                comboBox1.Items.AddRange(PortList);
            }

        }
        /**
        * 点击ComboBox1下拉框的事件
        * 当发生此事件时改变端口号
        */
        private void comboBox1_DropDown(object sender, EventArgs e)
        {
            // The port list is rebuilt each time the drop-down opens, so ports plugged in later
            // show up.
            refreshPortNames();
        }

        /**
        * 波特率的保存
        */
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The baud rate is saved on list selection only. It takes effect the next time the
            // port is opened.
            PrileRex.shareOCX.fileManange1.refreshObject((int)(fileManageNameSpace.fileManage.ConfigInfoEnum.CC_SERIALPORT_INFO), "Rate=", ";", comboBox2.Text);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Exchange reads and zeroes the counter in one step, and the count over three seconds
            // is turned into frames per second with integer division, so 31 frames gives 10.
            SerialPortStruct.frenquency = System.Threading.Interlocked.Exchange(ref freequency, 0) / 3;               //3s计算一次频率
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Only ticking the box shows the notice. The mode switch itself happens in the receive
            // handler, which reads the box on every event.
            if (checkBox1.Checked == true)
            {
                PrileRex.shareOCX.commandShow1.show("Message", "串口工具有数据不等于协议调好哦！", Color.White);
            }
        }


        /// <summary>
        /// Sets the waveform frame layout from a channel count: three header bytes, two bytes per
        /// channel and one checksum. Four channels give 3 + 8 + 1 = 12 bytes, with 8 data bytes.
        /// </summary>
        public void reCalcUartPara(int uartDataNum)
        {
            ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.UartDataNum = uartDataNum;/**通道数据长度 初使化*/
            ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.totalOneSeriesData = 3 + uartDataNum * 2 + 1;
            ConfigNameSpace.softConfig.mainForm.tabControl_sub.serialCtrl.UartDataByte = uartDataNum * 2;
        }
    }
}

/*
 * Offers five check boxes that switch data recording on and off by setting flags on
 * softConfig.mainForm.tabControl_sub.serialCtrl. fileManage's save methods read these flags on
 * every call. All five boxes share one handler, which tells them apart by sender and reports each
 * change in yellow through the shared commandShow1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ConfigNameSpace;

namespace dataSourceNameSpace
{
    /// <summary>
    /// 数据记录的开始与停止，勾选后收到的数据由fileManage写入程序目录下的DataFiles
    /// </summary>
    public class dataSource : UserControl
    {
        private GroupBox groupBox1;
        private CheckBox checkBox_scope;
        private CheckBox checkBox_excel;
        private CheckBox checkBox_cam;
        private CheckBox checkBox_ccd;
        private CheckBox checkBox_mag;

        public dataSource()
        {
            InitializeComponent();
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            if (checkBox == checkBox_scope)
            {
                // Both scope flags are set together because saveScopeData writes only when both
                // are true. When they are false, it drops the current file name, so the next start
                // gets a new file.
                softConfig.mainForm.tabControl_sub.serialCtrl.saveSerialData = softConfig.mainForm.tabControl_sub.serialCtrl.createTXTFile = checkBox.Checked;
            }
            else if (checkBox == checkBox_excel)
            {
                // The same pairing applies to the two CSV flags read by appendExcelFile.
                softConfig.mainForm.tabControl_sub.serialCtrl.saveSerialDataAsExcel = softConfig.mainForm.tabControl_sub.serialCtrl.createExcelFile = checkBox.Checked;
            }
            else
            {
                //摄像头、CCD、电磁每次开始记录都写入新文件
                PrileRex.shareOCX.fileManange1.threeGroupFileCreate();
                // All three flags are copied from the current boxes, not only from the sender, so
                // toggling one of these boxes leaves the other two unchanged.
                softConfig.mainForm.tabControl_sub.serialCtrl.createTXTFileForCam = checkBox_cam.Checked;
                softConfig.mainForm.tabControl_sub.serialCtrl.createTXTFileForCCD = checkBox_ccd.Checked;
                softConfig.mainForm.tabControl_sub.serialCtrl.createTXTFileForMAG = checkBox_mag.Checked;
            }
            // The message is built from the box caption; checking 示波器数据, for example, shows
            // "开始储存示波器数据,...".
            PrileRex.shareOCX.commandShow1.show("Message", (checkBox.Checked ? "开始储存" : "停止储存") + checkBox.Text + ",数据保存在安装目录下的DataFiles", Color.Yellow);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.checkBox_scope = new CheckBox();
            this.checkBox_excel = new CheckBox();
            this.checkBox_cam = new CheckBox();
            this.checkBox_ccd = new CheckBox();
            this.checkBox_mag = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            CheckBox[] checkBoxs = { checkBox_scope, checkBox_excel, checkBox_cam, checkBox_ccd, checkBox_mag };
            string[] texts = { "示波器数据", "Excel数据", "摄像头数据", "CCD数据", "电磁数据" };
            for (int i = 0; i < checkBoxs.Length; i++)
            {
                checkBoxs[i].AutoSize = true;
                checkBoxs[i].Location = new Point(6, 18 + 22 * i);
                checkBoxs[i].Text = texts[i];
                checkBoxs[i].CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
                this.groupBox1.Controls.Add(checkBoxs[i]);
            }
            // 
            // groupBox1
            // 
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "数据记录";
            // 
            // dataSource
            // 
            this.BackColor = Color.FromArgb(128, 255, 255);
            this.Controls.Add(this.groupBox1);
            this.Name = "dataSource";
            this.Size = new Size(136, 135);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

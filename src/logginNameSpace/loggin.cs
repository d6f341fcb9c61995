/*
 * Builds the main window. The constructor first loads settings from the config file into
 * softConfig and the serial control, then lays out four tabs and a right-hand panel holding the
 * shared shareOCX controls. The group tab's control is chosen from softConfig.groupID, so
 * readConfig must run before InitializeComponent. A timer raises Opacity for the optional fade-in,
 * and the static free field holds the form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ConfigNameSpace;
using PrileRex;

namespace logginNameSpace
{
    /// <summary>
    /// 主窗体：读入配置，放置所有控件
    /// </summary>
    public class loggin : Form
    {
        /// <summary>
        /// 正在运行的主窗体
        /// </summary>
        public static loggin free;

        private MenuStrip menuStrip1;
        private ToolStripMenuItem configToolStripMenuItem;
        private TabControl tabControl_main;
        private TabPage tabPage_waveShow;
        private TabPage tabPage_debugHelper;
        private TabPage tabPage_group;
        private TabPage tabPage_softUpdate;
        private Panel panel_sub;
        private waveShowNameSpace.waveShow waveShow1;
        private datasViewNameSpace.datasViewUsingGridView datasViewUsingGridView1;
        private softUpdateNameSpace.softUpdate softUpdate1;
        private UserControl groupPanel;
        private Timer timer_blend;

        public loggin()
        {
            // free is set first, before readConfig and the control constructors run.
            free = this;
            readConfig();
            InitializeComponent();
            //淡入
            if (shareOCX.fileManange1.getObject(0, "Blend=", ";").Trim() != "0")
            {
                // Any Blend value other than "0" turns on the fade-in, including "__Error" when
                // the entry is missing.
                this.Opacity = 0;
                timer_blend.Enabled = true;
            }
            webManageNameSpace.myWeb.getWebInfo();
        }

        /// <summary>
        /// 启动时读入配置，须在各控件读取这些值之前
        /// </summary>
        private static void readConfig()
        {
            //组别：摄像头组和电赛解码摄像头数据，光电组解码CCD数据，电磁组解码电磁数据
            string groups = shareOCX.fileManange1.getObject(0, "Groups=", ";").Trim();
            // Only these four exact names change groupID and groupsType. Any other value,
            // including "__Error", keeps the softConfig defaults.
            switch (groups)
            {
                case "摄像头组":
                    softConfig.groupID = softConfig.ID_Camera;
                    softConfig.groupsType = groups;
                    break;
                case "电赛":
                    softConfig.groupID = softConfig.ID_Competiton;
                    softConfig.groupsType = groups;
                    break;
                case "光电组":
                    softConfig.groupID = softConfig.ID_CCD;
                    softConfig.groupsType = groups;
                    break;
                case "电磁组":
                    softConfig.groupID = softConfig.ID_Mag;
                    softConfig.groupsType = groups;
                    break;
            }
            //串口接收通道数，须在通道表格和示波器读取UartDataNum之前设置
            int num;
            // This reads section 9, key UartChs. A value that is not an integer leaves the channel
            // count unchanged.
            if (int.TryParse(shareOCX.fileManange1.getObject(9, "UartChs=", ";"), out num))
            {
                shareOCX.serialCtrl1.reCalcUartPara(num);
            }
            // WidthPro is the window size as a percentage of the work area; without it, the
            // current widthPro is kept.
            if (int.TryParse(shareOCX.fileManange1.getObject(0, "WidthPro=", ";"), out num))
            {
                softConfig.mainForm.widthPro = num;
            }
            // Both sides use widthPro: 80 on a 1920x1040 work area gives 1536x832, and integer
            // division drops any remainder.
            softConfig.mainForm.width = Screen.PrimaryScreen.WorkingArea.Width * softConfig.mainForm.widthPro / 100;
            softConfig.mainForm.height = Screen.PrimaryScreen.WorkingArea.Height * softConfig.mainForm.widthPro / 100;
            // Only the text TRUE, in any letter case, turns this mode on.
            softConfig.IsMag_ThreeBlueToothMode = shareOCX.fileManange1.getObject(11, "IsMagThreeBlueToothMode=", ";").Trim().ToUpper() == "TRUE";
            //另一个PrileRex已在运行时本程序为从机；Mono下其它PrileRex的进程名为mono，由命令行识别
            foreach (Process p in Process.GetProcesses())
            {
                // On Linux a process's command line is in /proc/<pid>/cmdline. Where that file
                // does not exist, only the process-name test can match.
                string cmdline = "/proc/" + p.Id.ToString() + "/cmdline";
                // && binds tighter than ||, so the mono check forms a single alternative. The
                // current process is excluded from both tests.
                if (p.Id != Process.GetCurrentProcess().Id && (p.ProcessName.ToUpper() == "PRILEREX"
                    || p.ProcessName.StartsWith("mono") && File.Exists(cmdline) && File.ReadAllText(cmdline).Contains("PrileRex.exe")))
                {
                    softConfig.IsMeMain = false;
                }
            }
        }

        /// <summary>
        /// 组别控件在自身Load之后才铺满页面，ccd在Load之前不能改变大小
        /// </summary>
        private void groupPanel_Load(object sender, EventArgs e)
        {
            groupPanel.Dock = DockStyle.Fill;
            // Only the Mag panel is laid out again once it fills the tab.
            if (groupPanel is MagNameSpace.Mag)
            {
                ((MagNameSpace.Mag)groupPanel).reAdustCompoments();
            }
        }

        private void timer_blend_Tick(object sender, EventArgs e)
        {
            // Steps of 0.05 every 30 ms take about 20 ticks, roughly 0.6 s, to reach full opacity.
            if (this.Opacity < 1)
            {
                this.Opacity += 0.05;
            }
            else
            {
                timer_blend.Enabled = false;
            }
        }

        private void configToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The configuration dialog is modal and owned by this form.
            new ConfigNameSpace.Config().ShowDialog(this);
        }

        /// <summary>
        /// The group panel depends on groupID: the CCD and Mag IDs get their own panels, and every
        /// other value gets the Camera panel. The shared controls are then placed in the right
        /// panel at offsets taken from serialCtrl1's size.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.configToolStripMenuItem = new ToolStripMenuItem();
            this.tabControl_main = new TabControl();
            this.tabPage_waveShow = new TabPage();
            this.tabPage_debugHelper = new TabPage();
            this.tabPage_group = new TabPage();
            this.tabPage_softUpdate = new TabPage();
            this.panel_sub = new Panel();
            this.waveShow1 = new waveShowNameSpace.waveShow();
            this.datasViewUsingGridView1 = new datasViewNameSpace.datasViewUsingGridView();
            this.softUpdate1 = new softUpdateNameSpace.softUpdate();
            this.timer_blend = new Timer();
            switch (softConfig.groupID)
            {
                case softConfig.ID_CCD:
                    this.groupPanel = new ccdNameSpace.ccd();
                    break;
                case softConfig.ID_Mag:
                    this.groupPanel = new MagNameSpace.Mag();
                    break;
                default:
                    this.groupPanel = new CameraNameSpace.Camera();
                    break;
            }
            this.menuStrip1.SuspendLayout();
            this.tabControl_main.SuspendLayout();
            this.panel_sub.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.Add(this.configToolStripMenuItem);
            this.menuStrip1.Name = "menuStrip1";
            this.configToolStripMenuItem.Text = "软件配置(&S)";
            this.configToolStripMenuItem.Click += new EventHandler(this.configToolStripMenuItem_Click);
            // 
            // tabControl_main
            // 
            this.tabControl_main.Controls.Add(this.tabPage_waveShow);
            this.tabControl_main.Controls.Add(this.tabPage_debugHelper);
            this.tabControl_main.Controls.Add(this.tabPage_group);
            this.tabControl_main.Controls.Add(this.tabPage_softUpdate);
            this.tabControl_main.Dock = DockStyle.Fill;
            this.tabControl_main.Name = "tabControl_main";
            this.tabPage_waveShow.Text = "波形显示";
            this.tabPage_waveShow.Controls.Add(this.waveShow1);
            this.waveShow1.Dock = DockStyle.Fill;
            this.tabPage_debugHelper.Text = "串口调试助手";
            this.tabPage_debugHelper.Controls.Add(shareOCX.debugHelper1);
            shareOCX.debugHelper1.Dock = DockStyle.Fill;
            this.tabPage_group.Text = softConfig.groupsType;
            this.tabPage_group.Controls.Add(this.groupPanel);
            this.groupPanel.Load += new EventHandler(this.groupPanel_Load);
            this.tabPage_softUpdate.Text = "软件更新";
            this.tabPage_softUpdate.Controls.Add(this.softUpdate1);
            this.softUpdate1.Dock = DockStyle.Fill;
            // 
            // panel_sub
            // 
            this.panel_sub.Controls.Add(shareOCX.commandShow1);
            this.panel_sub.Controls.Add(this.datasViewUsingGridView1);
            this.panel_sub.Controls.Add(shareOCX.dataSource1);
            this.panel_sub.Controls.Add(shareOCX.serialCtrl1);
            this.panel_sub.Dock = DockStyle.Right;
            this.panel_sub.Name = "panel_sub";
            this.panel_sub.Width = this.datasViewUsingGridView1.mindataViewWidth;
            shareOCX.serialCtrl1.Location = new Point(0, 0);
            shareOCX.dataSource1.Location = new Point(shareOCX.serialCtrl1.Width + 4, 0);
            this.datasViewUsingGridView1.Location = new Point(0, shareOCX.serialCtrl1.Height + 4);
            this.datasViewUsingGridView1.Width = this.panel_sub.Width;
            this.datasViewUsingGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            shareOCX.commandShow1.Dock = DockStyle.Bottom;
            // 
            // timer_blend
            // 
            this.timer_blend.Interval = 30;
            this.timer_blend.Tick += new EventHandler(this.timer_blend_Tick);
            // 
            // loggin
            // 
            this.Controls.Add(this.tabControl_main);
            this.Controls.Add(this.panel_sub);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "loggin";
            this.Size = new Size(softConfig.mainForm.width, softConfig.mainForm.height);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = softConfig.name + " " + softConfig.version;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl_main.ResumeLayout(false);
            this.panel_sub.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace AgvServer
{
    partial class RoboDemo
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoboDemo));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItem_Server = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Connect = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Disconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.ToolStripMenuItem_RoboCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RoboTask = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RoboMotion = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RoboConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RoboState = new System.Windows.Forms.ToolStripMenuItem();
            this.roboUpgradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Language = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Chinese = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fanfuchonglianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.高频率下发啊ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripCommunicationState = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripUserNum = new System.Windows.Forms.ToolStripStatusLabel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.richTextBox3 = new System.Windows.Forms.RichTextBox();
            this.label1_HeatPack = new System.Windows.Forms.Label();
            this.label_Send = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.richTextBox4 = new System.Windows.Forms.RichTextBox();
            this.label_Error = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(204, 213, 240);
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Server,
            this.ToolStripMenuItem_RoboCheck,
            this.ToolStripMenuItem_RoboTask,
            this.ToolStripMenuItem_RoboMotion,
            this.ToolStripMenuItem_RoboConfig,
            this.ToolStripMenuItem_RoboState,
            this.roboUpgradeToolStripMenuItem,
            this.logToolStripMenuItem,
            this.ToolStripMenuItem_Language,
            this.dataAnalysisToolStripMenuItem,
            this.fanfuchonglianToolStripMenuItem,
            this.高频率下发啊ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.menuStrip1.Size = new System.Drawing.Size(1282, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ToolStripMenuItem_Server
            // 
            this.ToolStripMenuItem_Server.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Connect,
            this.ToolStripMenuItem_Disconnect,
            this.modifyPortToolStripMenuItem});
            this.ToolStripMenuItem_Server.Name = "ToolStripMenuItem_Server";
            this.ToolStripMenuItem_Server.Size = new System.Drawing.Size(57, 22);
            this.ToolStripMenuItem_Server.Text = "Server";
            // 
            // ToolStripMenuItem_Connect
            // 
            this.ToolStripMenuItem_Connect.Name = "ToolStripMenuItem_Connect";
            this.ToolStripMenuItem_Connect.Size = new System.Drawing.Size(145, 22);
            this.ToolStripMenuItem_Connect.Text = "Connect";
            this.ToolStripMenuItem_Connect.Click += new System.EventHandler(this.开始监听ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_Disconnect
            // 
            this.ToolStripMenuItem_Disconnect.Enabled = false;
            this.ToolStripMenuItem_Disconnect.Name = "ToolStripMenuItem_Disconnect";
            this.ToolStripMenuItem_Disconnect.Size = new System.Drawing.Size(145, 22);
            this.ToolStripMenuItem_Disconnect.Text = "Disconnect";
            this.ToolStripMenuItem_Disconnect.Click += new System.EventHandler(this.停止监听ToolStripMenuItem_Click);
            // 
            // modifyPortToolStripMenuItem
            // 
            this.modifyPortToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox1});
            this.modifyPortToolStripMenuItem.Name = "modifyPortToolStripMenuItem";
            this.modifyPortToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.modifyPortToolStripMenuItem.Text = "Modify Port";
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBox1.Text = "51888";
            this.toolStripTextBox1.Click += new System.EventHandler(this.toolStripTextBox1_Click);
            this.toolStripTextBox1.TextChanged += new System.EventHandler(this.toolStripTextBox1_TextChanged);
            // 
            // ToolStripMenuItem_RoboCheck
            // 
            this.ToolStripMenuItem_RoboCheck.Name = "ToolStripMenuItem_RoboCheck";
            this.ToolStripMenuItem_RoboCheck.Size = new System.Drawing.Size(87, 22);
            this.ToolStripMenuItem_RoboCheck.Text = "RoboCheck";
            this.ToolStripMenuItem_RoboCheck.Click += new System.EventHandler(this.测试ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_RoboTask
            // 
            this.ToolStripMenuItem_RoboTask.Name = "ToolStripMenuItem_RoboTask";
            this.ToolStripMenuItem_RoboTask.Size = new System.Drawing.Size(79, 22);
            this.ToolStripMenuItem_RoboTask.Text = "RoboTask";
            this.ToolStripMenuItem_RoboTask.Click += new System.EventHandler(this.任务链ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_RoboMotion
            // 
            this.ToolStripMenuItem_RoboMotion.Name = "ToolStripMenuItem_RoboMotion";
            this.ToolStripMenuItem_RoboMotion.Size = new System.Drawing.Size(94, 22);
            this.ToolStripMenuItem_RoboMotion.Text = "RoboMotion";
            this.ToolStripMenuItem_RoboMotion.Click += new System.EventHandler(this.roboOrderToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_RoboConfig
            // 
            this.ToolStripMenuItem_RoboConfig.Name = "ToolStripMenuItem_RoboConfig";
            this.ToolStripMenuItem_RoboConfig.Size = new System.Drawing.Size(90, 22);
            this.ToolStripMenuItem_RoboConfig.Text = "RoboConfig";
            this.ToolStripMenuItem_RoboConfig.Click += new System.EventHandler(this.roboSettingToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_RoboState
            // 
            this.ToolStripMenuItem_RoboState.Name = "ToolStripMenuItem_RoboState";
            this.ToolStripMenuItem_RoboState.Size = new System.Drawing.Size(81, 22);
            this.ToolStripMenuItem_RoboState.Text = "RoboState";
            this.ToolStripMenuItem_RoboState.Click += new System.EventHandler(this.agvStateToolStripMenuItem_Click);
            // 
            // roboUpgradeToolStripMenuItem
            // 
            this.roboUpgradeToolStripMenuItem.Name = "roboUpgradeToolStripMenuItem";
            this.roboUpgradeToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            this.roboUpgradeToolStripMenuItem.Text = "RoboUpgrade";
            this.roboUpgradeToolStripMenuItem.Click += new System.EventHandler(this.roboUpgradeToolStripMenuItem_Click);
            // 
            // logToolStripMenuItem
            // 
            this.logToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            this.logToolStripMenuItem.Size = new System.Drawing.Size(42, 22);
            this.logToolStripMenuItem.Text = "Log";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Checked = true;
            this.openToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_Language
            // 
            this.ToolStripMenuItem_Language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Chinese,
            this.englishToolStripMenuItem});
            this.ToolStripMenuItem_Language.Name = "ToolStripMenuItem_Language";
            this.ToolStripMenuItem_Language.Size = new System.Drawing.Size(77, 22);
            this.ToolStripMenuItem_Language.Text = "Language";
            // 
            // ToolStripMenuItem_Chinese
            // 
            this.ToolStripMenuItem_Chinese.Name = "ToolStripMenuItem_Chinese";
            this.ToolStripMenuItem_Chinese.Size = new System.Drawing.Size(117, 22);
            this.ToolStripMenuItem_Chinese.Text = "中文";
            this.ToolStripMenuItem_Chinese.Click += new System.EventHandler(this.ToolStripMenuItem_Click_Chinese);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // dataAnalysisToolStripMenuItem
            // 
            this.dataAnalysisToolStripMenuItem.Name = "dataAnalysisToolStripMenuItem";
            this.dataAnalysisToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.dataAnalysisToolStripMenuItem.Text = "DataAnalysis";
            this.dataAnalysisToolStripMenuItem.Click += new System.EventHandler(this.dataAnalysisToolStripMenuItem_Click);
            // 
            // fanfuchonglianToolStripMenuItem
            // 
            this.fanfuchonglianToolStripMenuItem.Name = "fanfuchonglianToolStripMenuItem";
            this.fanfuchonglianToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.fanfuchonglianToolStripMenuItem.Text = "反复重连开启";
            this.fanfuchonglianToolStripMenuItem.Visible = false;
            this.fanfuchonglianToolStripMenuItem.Click += new System.EventHandler(this.fanfuchonglianToolStripMenuItem_Click);
            // 
            // 高频率下发啊ToolStripMenuItem
            // 
            this.高频率下发啊ToolStripMenuItem.Name = "高频率下发啊ToolStripMenuItem";
            this.高频率下发啊ToolStripMenuItem.Size = new System.Drawing.Size(80, 22);
            this.高频率下发啊ToolStripMenuItem.Text = "高频率发送";
            this.高频率下发啊ToolStripMenuItem.Visible = false;
            this.高频率下发啊ToolStripMenuItem.Click += new System.EventHandler(this.高频率下发啊ToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(59, 79, 129);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripCommunicationState,
            this.toolStripUserNum});
            this.statusStrip1.Location = new System.Drawing.Point(0, 602);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1282, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripCommunicationState
            // 
            this.toolStripCommunicationState.ForeColor = System.Drawing.Color.White;
            this.toolStripCommunicationState.Name = "toolStripCommunicationState";
            this.toolStripCommunicationState.Size = new System.Drawing.Size(270, 17);
            this.toolStripCommunicationState.Text = "IP:Null  Port:Null  Currently connected Robot:";
            // 
            // toolStripUserNum
            // 
            this.toolStripUserNum.ForeColor = System.Drawing.Color.White;
            this.toolStripUserNum.Name = "toolStripUserNum";
            this.toolStripUserNum.Size = new System.Drawing.Size(15, 17);
            this.toolStripUserNum.Text = "0";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(19, 81);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(287, 517);
            this.richTextBox1.TabIndex = 5;
            this.richTextBox1.Text = "";
            this.richTextBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.richTextBox1_MouseUp);
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // richTextBox2
            // 
            this.richTextBox2.Location = new System.Drawing.Point(337, 81);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox2.Size = new System.Drawing.Size(287, 517);
            this.richTextBox2.TabIndex = 7;
            this.richTextBox2.Text = "";
            // 
            // richTextBox3
            // 
            this.richTextBox3.Location = new System.Drawing.Point(656, 81);
            this.richTextBox3.Name = "richTextBox3";
            this.richTextBox3.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox3.Size = new System.Drawing.Size(287, 517);
            this.richTextBox3.TabIndex = 8;
            this.richTextBox3.Text = "";
            // 
            // label1_HeatPack
            // 
            this.label1_HeatPack.AutoSize = true;
            this.label1_HeatPack.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1_HeatPack.ForeColor = System.Drawing.Color.White;
            this.label1_HeatPack.Location = new System.Drawing.Point(19, 57);
            this.label1_HeatPack.Name = "label1_HeatPack";
            this.label1_HeatPack.Size = new System.Drawing.Size(143, 16);
            this.label1_HeatPack.TabIndex = 9;
            this.label1_HeatPack.Text = "AGV Heatbeat Pack";
            // 
            // label_Send
            // 
            this.label_Send.AutoSize = true;
            this.label_Send.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Send.ForeColor = System.Drawing.Color.White;
            this.label_Send.Location = new System.Drawing.Point(335, 63);
            this.label_Send.Name = "label_Send";
            this.label_Send.Size = new System.Drawing.Size(39, 16);
            this.label_Send.TabIndex = 10;
            this.label_Send.Text = "Send";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(653, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 16);
            this.label3.TabIndex = 11;
            this.label3.Text = "Ack";
            // 
            // richTextBox4
            // 
            this.richTextBox4.Font = new System.Drawing.Font("宋体", 12F);
            this.richTextBox4.Location = new System.Drawing.Point(975, 81);
            this.richTextBox4.Name = "richTextBox4";
            this.richTextBox4.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox4.Size = new System.Drawing.Size(287, 517);
            this.richTextBox4.TabIndex = 12;
            this.richTextBox4.Text = "";
            // 
            // label_Error
            // 
            this.label_Error.AutoSize = true;
            this.label_Error.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Error.ForeColor = System.Drawing.Color.White;
            this.label_Error.Location = new System.Drawing.Point(972, 63);
            this.label_Error.Name = "label_Error";
            this.label_Error.Size = new System.Drawing.Size(47, 16);
            this.label_Error.TabIndex = 13;
            this.label_Error.Text = "Error";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(69, 29);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(145, 20);
            this.comboBox1.Sorted = true;
            this.comboBox1.TabIndex = 14;
            this.comboBox1.DropDown += new System.EventHandler(this.comboBox1_DropDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 10F);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(19, 33);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 14);
            this.label5.TabIndex = 15;
            this.label5.Text = "Filter";
            // 
            // RoboDemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(59, 79, 129);
            this.ClientSize = new System.Drawing.Size(1282, 624);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label_Error);
            this.Controls.Add(this.richTextBox4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label_Send);
            this.Controls.Add(this.label1_HeatPack);
            this.Controls.Add(this.richTextBox3);
            this.Controls.Add(this.richTextBox2);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "RoboDemo";
            this.Text = "RoboDemo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ThreadServer_FormClosing);
            this.Load += new System.EventHandler(this.ThreadServer_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Server;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Connect;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Disconnect;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripCommunicationState;
        private System.Windows.Forms.ToolStripStatusLabel toolStripUserNum;
        public System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.RichTextBox richTextBox2;
        public System.Windows.Forms.RichTextBox richTextBox3;
        private System.Windows.Forms.Label label1_HeatPack;
        private System.Windows.Forms.Label label_Send;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RoboCheck;
        public System.Windows.Forms.RichTextBox richTextBox4;
        private System.Windows.Forms.Label label_Error;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label5;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RoboTask;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RoboMotion;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RoboConfig;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RoboState;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Language;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Chinese;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem roboUpgradeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataAnalysisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modifyPortToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripMenuItem fanfuchonglianToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 高频率下发啊ToolStripMenuItem;
    }
}

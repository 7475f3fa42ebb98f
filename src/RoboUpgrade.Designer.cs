namespace AgvServer
{
    partial class RoboUpgrade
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_Robot = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label_File = new System.Windows.Forms.Label();
            this.textBox_File = new System.Windows.Forms.TextBox();
            this.button_Open = new System.Windows.Forms.Button();
            this.button_Upgrade = new System.Windows.Forms.Button();
            this.label_Progress = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label_Robot
            // 
            this.label_Robot.AutoSize = true;
            this.label_Robot.ForeColor = System.Drawing.Color.White;
            this.label_Robot.Location = new System.Drawing.Point(10, 13);
            this.label_Robot.Name = "label_Robot";
            this.label_Robot.Size = new System.Drawing.Size(35, 12);
            this.label_Robot.TabIndex = 0;
            this.label_Robot.Text = "Robot";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(70, 9);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(150, 20);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.DropDown += new System.EventHandler(this.comboBox1_DropDown);
            // 
            // label_File
            // 
            this.label_File.AutoSize = true;
            this.label_File.ForeColor = System.Drawing.Color.White;
            this.label_File.Location = new System.Drawing.Point(10, 43);
            this.label_File.Name = "label_File";
            this.label_File.Size = new System.Drawing.Size(28, 12);
            this.label_File.TabIndex = 2;
            this.label_File.Text = "File";
            // 
            // textBox_File
            // 
            this.textBox_File.Location = new System.Drawing.Point(70, 39);
            this.textBox_File.Name = "textBox_File";
            this.textBox_File.Size = new System.Drawing.Size(250, 21);
            this.textBox_File.TabIndex = 3;
            this.textBox_File.Text = "";
            // 
            // button_Open
            // 
            this.button_Open.Location = new System.Drawing.Point(330, 36);
            this.button_Open.Name = "button_Open";
            this.button_Open.Size = new System.Drawing.Size(90, 28);
            this.button_Open.TabIndex = 4;
            this.button_Open.Text = "Open";
            this.button_Open.UseVisualStyleBackColor = true;
            this.button_Open.Click += new System.EventHandler(this.button_Open_Click);
            // 
            // button_Upgrade
            // 
            this.button_Upgrade.Location = new System.Drawing.Point(330, 70);
            this.button_Upgrade.Name = "button_Upgrade";
            this.button_Upgrade.Size = new System.Drawing.Size(90, 28);
            this.button_Upgrade.TabIndex = 5;
            this.button_Upgrade.Text = "Upgrade";
            this.button_Upgrade.UseVisualStyleBackColor = true;
            this.button_Upgrade.Click += new System.EventHandler(this.button_Upgrade_Click);
            // 
            // label_Progress
            // 
            this.label_Progress.AutoSize = true;
            this.label_Progress.ForeColor = System.Drawing.Color.White;
            this.label_Progress.Location = new System.Drawing.Point(10, 78);
            this.label_Progress.Name = "label_Progress";
            this.label_Progress.Size = new System.Drawing.Size(0, 12);
            this.label_Progress.TabIndex = 6;
            this.label_Progress.Text = "";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(10, 106);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(410, 256);
            this.listBox1.TabIndex = 7;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "bin|*.bin";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // RoboUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(59, 79, 129);
            this.ClientSize = new System.Drawing.Size(430, 370);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.label_Progress);
            this.Controls.Add(this.button_Upgrade);
            this.Controls.Add(this.button_Open);
            this.Controls.Add(this.textBox_File);
            this.Controls.Add(this.label_File);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label_Robot);
            this.Name = "RoboUpgrade";
            this.Text = "RoboUpgrade";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Robot;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label_File;
        private System.Windows.Forms.TextBox textBox_File;
        private System.Windows.Forms.Button button_Open;
        private System.Windows.Forms.Button button_Upgrade;
        private System.Windows.Forms.Label label_Progress;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Timer timer1;
    }
}

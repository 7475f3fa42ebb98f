namespace AgvServer
{
    partial class RoboTask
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
            this.label_Task = new System.Windows.Forms.Label();
            this.textBox_Task = new System.Windows.Forms.TextBox();
            this.button_Start = new System.Windows.Forms.Button();
            this.button_Stop = new System.Windows.Forms.Button();
            this.label_State = new System.Windows.Forms.Label();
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
            // label_Task
            // 
            this.label_Task.AutoSize = true;
            this.label_Task.ForeColor = System.Drawing.Color.White;
            this.label_Task.Location = new System.Drawing.Point(10, 40);
            this.label_Task.Name = "label_Task";
            this.label_Task.Size = new System.Drawing.Size(154, 12);
            this.label_Task.TabIndex = 2;
            this.label_Task.Text = "Targets (X,Y per line)";
            // 
            // textBox_Task
            // 
            this.textBox_Task.Location = new System.Drawing.Point(10, 58);
            this.textBox_Task.Name = "textBox_Task";
            this.textBox_Task.Size = new System.Drawing.Size(300, 300);
            this.textBox_Task.TabIndex = 3;
            this.textBox_Task.Text = "";
            this.textBox_Task.Multiline = true;
            this.textBox_Task.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // button_Start
            // 
            this.button_Start.Location = new System.Drawing.Point(320, 58);
            this.button_Start.Name = "button_Start";
            this.button_Start.Size = new System.Drawing.Size(90, 28);
            this.button_Start.TabIndex = 4;
            this.button_Start.Text = "Start";
            this.button_Start.UseVisualStyleBackColor = true;
            this.button_Start.Click += new System.EventHandler(this.button_Start_Click);
            // 
            // button_Stop
            // 
            this.button_Stop.Location = new System.Drawing.Point(320, 94);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new System.Drawing.Size(90, 28);
            this.button_Stop.TabIndex = 5;
            this.button_Stop.Text = "Stop";
            this.button_Stop.UseVisualStyleBackColor = true;
            this.button_Stop.Click += new System.EventHandler(this.button_Stop_Click);
            // 
            // label_State
            // 
            this.label_State.AutoSize = true;
            this.label_State.ForeColor = System.Drawing.Color.White;
            this.label_State.Location = new System.Drawing.Point(320, 134);
            this.label_State.Name = "label_State";
            this.label_State.Size = new System.Drawing.Size(21, 12);
            this.label_State.TabIndex = 6;
            this.label_State.Text = "0/0";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // RoboTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(59, 79, 129);
            this.ClientSize = new System.Drawing.Size(430, 370);
            this.Controls.Add(this.label_State);
            this.Controls.Add(this.button_Stop);
            this.Controls.Add(this.button_Start);
            this.Controls.Add(this.textBox_Task);
            this.Controls.Add(this.label_Task);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label_Robot);
            this.Name = "RoboTask";
            this.Text = "RoboTask";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Robot;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label_Task;
        private System.Windows.Forms.TextBox textBox_Task;
        private System.Windows.Forms.Button button_Start;
        private System.Windows.Forms.Button button_Stop;
        private System.Windows.Forms.Label label_State;
        private System.Windows.Forms.Timer timer1;
    }
}

namespace AgvServer
{
    partial class RoboConfig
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
            this.button_ReadNetWork = new System.Windows.Forms.Button();
            this.button_ReadAdmin = new System.Windows.Forms.Button();
            this.button_ReadModel = new System.Windows.Forms.Button();
            this.button_ReadControl = new System.Windows.Forms.Button();
            this.button_WriteNetWork = new System.Windows.Forms.Button();
            this.button_WriteModel = new System.Windows.Forms.Button();
            this.button_WriteControl = new System.Windows.Forms.Button();
            this.button_Restart = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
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
            // button_ReadNetWork
            // 
            this.button_ReadNetWork.Location = new System.Drawing.Point(10, 40);
            this.button_ReadNetWork.Name = "button_ReadNetWork";
            this.button_ReadNetWork.Size = new System.Drawing.Size(100, 28);
            this.button_ReadNetWork.TabIndex = 2;
            this.button_ReadNetWork.Text = "Read network";
            this.button_ReadNetWork.UseVisualStyleBackColor = true;
            this.button_ReadNetWork.Click += new System.EventHandler(this.button_ReadNetWork_Click);
            // 
            // button_ReadAdmin
            // 
            this.button_ReadAdmin.Location = new System.Drawing.Point(115, 40);
            this.button_ReadAdmin.Name = "button_ReadAdmin";
            this.button_ReadAdmin.Size = new System.Drawing.Size(100, 28);
            this.button_ReadAdmin.TabIndex = 3;
            this.button_ReadAdmin.Text = "Read admin";
            this.button_ReadAdmin.UseVisualStyleBackColor = true;
            this.button_ReadAdmin.Click += new System.EventHandler(this.button_ReadAdmin_Click);
            // 
            // button_ReadModel
            // 
            this.button_ReadModel.Location = new System.Drawing.Point(220, 40);
            this.button_ReadModel.Name = "button_ReadModel";
            this.button_ReadModel.Size = new System.Drawing.Size(100, 28);
            this.button_ReadModel.TabIndex = 4;
            this.button_ReadModel.Text = "Read model";
            this.button_ReadModel.UseVisualStyleBackColor = true;
            this.button_ReadModel.Click += new System.EventHandler(this.button_ReadModel_Click);
            // 
            // button_ReadControl
            // 
            this.button_ReadControl.Location = new System.Drawing.Point(325, 40);
            this.button_ReadControl.Name = "button_ReadControl";
            this.button_ReadControl.Size = new System.Drawing.Size(100, 28);
            this.button_ReadControl.TabIndex = 5;
            this.button_ReadControl.Text = "Read control";
            this.button_ReadControl.UseVisualStyleBackColor = true;
            this.button_ReadControl.Click += new System.EventHandler(this.button_ReadControl_Click);
            // 
            // button_WriteNetWork
            // 
            this.button_WriteNetWork.Location = new System.Drawing.Point(10, 74);
            this.button_WriteNetWork.Name = "button_WriteNetWork";
            this.button_WriteNetWork.Size = new System.Drawing.Size(100, 28);
            this.button_WriteNetWork.TabIndex = 6;
            this.button_WriteNetWork.Text = "Write network";
            this.button_WriteNetWork.UseVisualStyleBackColor = true;
            this.button_WriteNetWork.Click += new System.EventHandler(this.button_WriteNetWork_Click);
            // 
            // button_WriteModel
            // 
            this.button_WriteModel.Location = new System.Drawing.Point(115, 74);
            this.button_WriteModel.Name = "button_WriteModel";
            this.button_WriteModel.Size = new System.Drawing.Size(100, 28);
            this.button_WriteModel.TabIndex = 7;
            this.button_WriteModel.Text = "Write model";
            this.button_WriteModel.UseVisualStyleBackColor = true;
            this.button_WriteModel.Click += new System.EventHandler(this.button_WriteModel_Click);
            // 
            // button_WriteControl
            // 
            this.button_WriteControl.Location = new System.Drawing.Point(220, 74);
            this.button_WriteControl.Name = "button_WriteControl";
            this.button_WriteControl.Size = new System.Drawing.Size(100, 28);
            this.button_WriteControl.TabIndex = 8;
            this.button_WriteControl.Text = "Write control";
            this.button_WriteControl.UseVisualStyleBackColor = true;
            this.button_WriteControl.Click += new System.EventHandler(this.button_WriteControl_Click);
            // 
            // button_Restart
            // 
            this.button_Restart.Location = new System.Drawing.Point(325, 74);
            this.button_Restart.Name = "button_Restart";
            this.button_Restart.Size = new System.Drawing.Size(100, 28);
            this.button_Restart.TabIndex = 9;
            this.button_Restart.Text = "Restart";
            this.button_Restart.UseVisualStyleBackColor = true;
            this.button_Restart.Click += new System.EventHandler(this.button_Restart_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(10, 110);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(415, 360);
            this.richTextBox1.TabIndex = 10;
            this.richTextBox1.Text = "";
            // 
            // label_State
            // 
            this.label_State.AutoSize = true;
            this.label_State.ForeColor = System.Drawing.Color.White;
            this.label_State.Location = new System.Drawing.Point(240, 13);
            this.label_State.Name = "label_State";
            this.label_State.Size = new System.Drawing.Size(0, 12);
            this.label_State.TabIndex = 11;
            this.label_State.Text = "";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // RoboConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(59, 79, 129);
            this.ClientSize = new System.Drawing.Size(440, 480);
            this.Controls.Add(this.label_State);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.button_Restart);
            this.Controls.Add(this.button_WriteControl);
            this.Controls.Add(this.button_WriteModel);
            this.Controls.Add(this.button_WriteNetWork);
            this.Controls.Add(this.button_ReadControl);
            this.Controls.Add(this.button_ReadModel);
            this.Controls.Add(this.button_ReadAdmin);
            this.Controls.Add(this.button_ReadNetWork);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label_Robot);
            this.Name = "RoboConfig";
            this.Text = "RoboConfig";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Robot;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button_ReadNetWork;
        private System.Windows.Forms.Button button_ReadAdmin;
        private System.Windows.Forms.Button button_ReadModel;
        private System.Windows.Forms.Button button_ReadControl;
        private System.Windows.Forms.Button button_WriteNetWork;
        private System.Windows.Forms.Button button_WriteModel;
        private System.Windows.Forms.Button button_WriteControl;
        private System.Windows.Forms.Button button_Restart;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label_State;
        private System.Windows.Forms.Timer timer1;
    }
}

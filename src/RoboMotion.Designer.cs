namespace AgvServer
{
    partial class RoboMotion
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
            this.label_Robot = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label_Order = new System.Windows.Forms.Label();
            this.comboBox_Order = new System.Windows.Forms.ComboBox();
            this.label_Param = new System.Windows.Forms.Label();
            this.textBox_Param = new System.Windows.Forms.TextBox();
            this.button_Send = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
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
            // label_Order
            // 
            this.label_Order.AutoSize = true;
            this.label_Order.ForeColor = System.Drawing.Color.White;
            this.label_Order.Location = new System.Drawing.Point(10, 43);
            this.label_Order.Name = "label_Order";
            this.label_Order.Size = new System.Drawing.Size(35, 12);
            this.label_Order.TabIndex = 2;
            this.label_Order.Text = "Order";
            // 
            // comboBox_Order
            // 
            this.comboBox_Order.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Order.FormattingEnabled = true;
            this.comboBox_Order.Items.AddRange(new object[] {
            "Move(X,Y,Direction)",
            "Lift(IsLoad,JackHeight)",
            "CarRotate(Angle)",
            "ShelfRotate(Angle)",
            "PointCalibration()",
            "ShelfCalibration()",
            "Charge(X,Y,Angle,Distance,Type)",
            "RollerWork(Id,Cmd,Dir,Speed)",
            "RollerRoll(Id,Cmd,Dir,Speed)",
            "Workbin(Cmd)",
            "CalibrationParameters(Type)",
            "SoftEmergencyStop(Stop)"});
            this.comboBox_Order.Location = new System.Drawing.Point(70, 39);
            this.comboBox_Order.Name = "comboBox_Order";
            this.comboBox_Order.Size = new System.Drawing.Size(250, 20);
            this.comboBox_Order.TabIndex = 3;
            // 
            // label_Param
            // 
            this.label_Param.AutoSize = true;
            this.label_Param.ForeColor = System.Drawing.Color.White;
            this.label_Param.Location = new System.Drawing.Point(10, 73);
            this.label_Param.Name = "label_Param";
            this.label_Param.Size = new System.Drawing.Size(70, 12);
            this.label_Param.TabIndex = 4;
            this.label_Param.Text = "Parameters";
            // 
            // textBox_Param
            // 
            this.textBox_Param.Location = new System.Drawing.Point(80, 69);
            this.textBox_Param.Name = "textBox_Param";
            this.textBox_Param.Size = new System.Drawing.Size(240, 21);
            this.textBox_Param.TabIndex = 5;
            this.textBox_Param.Text = "";
            // 
            // button_Send
            // 
            this.button_Send.Location = new System.Drawing.Point(330, 66);
            this.button_Send.Name = "button_Send";
            this.button_Send.Size = new System.Drawing.Size(90, 28);
            this.button_Send.TabIndex = 6;
            this.button_Send.Text = "Send";
            this.button_Send.UseVisualStyleBackColor = true;
            this.button_Send.Click += new System.EventHandler(this.button_Send_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(10, 100);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(410, 330);
            this.richTextBox1.TabIndex = 7;
            this.richTextBox1.Text = "";
            // 
            // RoboMotion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(59, 79, 129);
            this.ClientSize = new System.Drawing.Size(430, 440);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.button_Send);
            this.Controls.Add(this.textBox_Param);
            this.Controls.Add(this.label_Param);
            this.Controls.Add(this.comboBox_Order);
            this.Controls.Add(this.label_Order);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label_Robot);
            this.Name = "RoboMotion";
            this.Text = "RoboMotion";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Robot;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label_Order;
        private System.Windows.Forms.ComboBox comboBox_Order;
        private System.Windows.Forms.Label label_Param;
        private System.Windows.Forms.TextBox textBox_Param;
        private System.Windows.Forms.Button button_Send;
        private System.Windows.Forms.RichTextBox richTextBox1;
    }
}

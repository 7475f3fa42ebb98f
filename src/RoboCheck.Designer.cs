namespace AgvServer
{
    partial class RoboCheck
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.label_Do = new System.Windows.Forms.Label();
            this.pictureBox_Do1 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Do2 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Do3 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Do4 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Do5 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Do6 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Do7 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Do8 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Do9 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Do10 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Do11 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Do12 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Do13 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Do14 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Do15 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Do16 = new System.Windows.Forms.PictureBox();
            this.label_Left = new System.Windows.Forms.Label();
            this.trackBar_Left = new System.Windows.Forms.TrackBar();
            this.LeftMotorValue = new System.Windows.Forms.Label();
            this.label_Right = new System.Windows.Forms.Label();
            this.trackBar_Right = new System.Windows.Forms.TrackBar();
            this.RightMotorValue = new System.Windows.Forms.Label();
            this.label_Lift = new System.Windows.Forms.Label();
            this.trackBar_Lift = new System.Windows.Forms.TrackBar();
            this.LiftMotorValue = new System.Windows.Forms.Label();
            this.label_Spin = new System.Windows.Forms.Label();
            this.trackBar_Spin = new System.Windows.Forms.TrackBar();
            this.SpinMotorValue = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.pictureBox_Motor = new System.Windows.Forms.PictureBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.label_LineSpeed = new System.Windows.Forms.Label();
            this.textBox_MootrSpeed = new System.Windows.Forms.TextBox();
            this.label_AngleSpeed = new System.Windows.Forms.Label();
            this.textBox_MaxAngleSpeed = new System.Windows.Forms.TextBox();
            this.button6 = new System.Windows.Forms.Button();
            this.label_Led1 = new System.Windows.Forms.Label();
            this.textBox_Led1_R = new System.Windows.Forms.TextBox();
            this.textBox_Led1_G = new System.Windows.Forms.TextBox();
            this.textBox_Led1_B = new System.Windows.Forms.TextBox();
            this.label_Led2 = new System.Windows.Forms.Label();
            this.textBox_Led2_R = new System.Windows.Forms.TextBox();
            this.textBox_Led2_G = new System.Windows.Forms.TextBox();
            this.textBox_Led2_B = new System.Windows.Forms.TextBox();
            this.label_Led3 = new System.Windows.Forms.Label();
            this.textBox_Led3_R = new System.Windows.Forms.TextBox();
            this.textBox_Led3_G = new System.Windows.Forms.TextBox();
            this.textBox_Led3_B = new System.Windows.Forms.TextBox();
            this.label_Led4 = new System.Windows.Forms.Label();
            this.textBox_Led4_R = new System.Windows.Forms.TextBox();
            this.textBox_Led4_G = new System.Windows.Forms.TextBox();
            this.textBox_Led4_B = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.label_Environment = new System.Windows.Forms.Label();
            this.comboBox_Swith = new System.Windows.Forms.ComboBox();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Lift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Spin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Motor)).BeginInit();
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
            // label_Do
            // 
            this.label_Do.AutoSize = true;
            this.label_Do.ForeColor = System.Drawing.Color.White;
            this.label_Do.Location = new System.Drawing.Point(10, 45);
            this.label_Do.Name = "label_Do";
            this.label_Do.Size = new System.Drawing.Size(49, 12);
            this.label_Do.TabIndex = 2;
            this.label_Do.Text = "Outputs";
            // 
            // pictureBox_Do1
            // 
            this.pictureBox_Do1.Image = global::AgvServer.Properties.Resources.OffButton;
            this.pictureBox_Do1.Location = new System.Drawing.Point(10, 65);
            this.pictureBox_Do1.Name = "pictureBox_Do1";
            this.pictureBox_Do1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Do1.TabIndex = 3;
            this.pictureBox_Do1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Do1.TabStop = false;
            // 
            // pictureBox_Do2
            // 
            this.pictureBox_Do2.Image = global::AgvServer.Properties.Resources.OffButton;
            this.pictureBox_Do2.Location = new System.Drawing.Point(50, 65);
            this.pictureBox_Do2.Name = "pictureBox_Do2";
            this.pictureBox_Do2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Do2.TabIndex = 4;
            this.pictureBox_Do2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Do2.TabStop = false;
            // 
            // pictureBox_Do3
            // 
            this.pictureBox_Do3.Image = global::AgvServer.Properties.Resources.OffButton;
            this.pictureBox_Do3.Location = new System.Drawing.Point(90, 65);
            this.pictureBox_Do3.Name = "pictureBox_Do3";
            this.pictureBox_Do3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Do3.TabIndex = 5;
            this.pictureBox_Do3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Do3.TabStop = false;
            // 
            // pictureBox_Do4
            // 
            this.pictureBox_Do4.Image = global::AgvServer.Properties.Resources.OffButton;
            this.pictureBox_Do4.Location = new System.Drawing.Point(130, 65);
            this.pictureBox_Do4.Name = "pictureBox_Do4";
            this.pictureBox_Do4.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Do4.TabIndex = 6;
            this.pictureBox_Do4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Do4.TabStop = false;
            // 
            // pictureBox_Do5
            // 
            this.pictureBox_Do5.Image = global::AgvServer.Properties.Resources.OffButton;
            this.pictureBox_Do5.Location = new System.Drawing.Point(170, 65);
            this.pictureBox_Do5.Name = "pictureBox_Do5";
            this.pictureBox_Do5.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Do5.TabIndex = 7;
            this.pictureBox_Do5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Do5.TabStop = false;
            // 
            // pictureBox_Do6
            // 
            this.pictureBox_Do6.Image = global::AgvServer.Properties.Resources.OffButton;
            this.pictureBox_Do6.Location = new System.Drawing.Point(210, 65);
            this.pictureBox_Do6.Name = "pictureBox_Do6";
            this.pictureBox_Do6.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Do6.TabIndex = 8;
            this.pictureBox_Do6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Do6.TabStop = false;
            // 
            // pictureBox_Do7
            // 
            this.pictureBox_Do7.Image = global::AgvServer.Properties.Resources.OffButton;
            this.pictureBox_Do7.Location = new System.Drawing.Point(250, 65);
            this.pictureBox_Do7.Name = "pictureBox_Do7";
            this.pictureBox_Do7.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Do7.TabIndex = 9;
            this.pictureBox_Do7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Do7.TabStop = false;
            // 
            // pictureBox_Do8
            // 
            this.pictureBox_Do8.Image = global::AgvServer.Properties.Resources.OffButton;
            this.pictureBox_Do8.Location = new System.Drawing.Point(290, 65);
            this.pictureBox_Do8.Name = "pictureBox_Do8";
            this.pictureBox_Do8.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Do8.TabIndex = 10;
            this.pictureBox_Do8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Do8.TabStop = false;
            // 
            // pictureBox_Do9
            // 
            this.pictureBox_Do9.Image = global::AgvServer.Properties.Resources.OffButton;
            this.pictureBox_Do9.Location = new System.Drawing.Point(10, 105);
            this.pictureBox_Do9.Name = "pictureBox_Do9";
            this.pictureBox_Do9.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Do9.TabIndex = 11;
            this.pictureBox_Do9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Do9.TabStop = false;
            // 
            // pictureBox_Do10
            // 
            this.pictureBox_Do10.Image = global::AgvServer.Properties.Resources.OffButton;
            this.pictureBox_Do10.Location = new System.Drawing.Point(50, 105);
            this.pictureBox_Do10.Name = "pictureBox_Do10";
            this.pictureBox_Do10.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Do10.TabIndex = 12;
            this.pictureBox_Do10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Do10.TabStop = false;
            // 
            // pictureBox_Do11
            // 
            this.pictureBox_Do11.Image = global::AgvServer.Properties.Resources.OffButton;
            this.pictureBox_Do11.Location = new System.Drawing.Point(90, 105);
            this.pictureBox_Do11.Name = "pictureBox_Do11";
            this.pictureBox_Do11.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Do11.TabIndex = 13;
            this.pictureBox_Do11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Do11.TabStop = false;
            // 
            // pictureBox_Do12
            // 
            this.pictureBox_Do12.Image = global::AgvServer.Properties.Resources.OffButton;
            this.pictureBox_Do12.Location = new System.Drawing.Point(130, 105);
            this.pictureBox_Do12.Name = "pictureBox_Do12";
            this.pictureBox_Do12.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Do12.TabIndex = 14;
            this.pictureBox_Do12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Do12.TabStop = false;
            // 
            // pictureBox_Do13
            // 
            this.pictureBox_Do13.Image = global::AgvServer.Properties.Resources.OffButton;
            this.pictureBox_Do13.Location = new System.Drawing.Point(170, 105);
            this.pictureBox_Do13.Name = "pictureBox_Do13";
            this.pictureBox_Do13.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Do13.TabIndex = 15;
            this.pictureBox_Do13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Do13.TabStop = false;
            // 
            // pictureBox_Do14
            // 
            this.pictureBox_Do14.Image = global::AgvServer.Properties.Resources.OffButton;
            this.pictureBox_Do14.Location = new System.Drawing.Point(210, 105);
            this.pictureBox_Do14.Name = "pictureBox_Do14";
            this.pictureBox_Do14.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Do14.TabIndex = 16;
            this.pictureBox_Do14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Do14.TabStop = false;
            // 
            // pictureBox_Do15
            // 
            this.pictureBox_Do15.Image = global::AgvServer.Properties.Resources.OffButton;
            this.pictureBox_Do15.Location = new System.Drawing.Point(250, 105);
            this.pictureBox_Do15.Name = "pictureBox_Do15";
            this.pictureBox_Do15.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Do15.TabIndex = 17;
            this.pictureBox_Do15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Do15.TabStop = false;
            // 
            // pictureBox_Do16
            // 
            this.pictureBox_Do16.Image = global::AgvServer.Properties.Resources.OffButton;
            this.pictureBox_Do16.Location = new System.Drawing.Point(290, 105);
            this.pictureBox_Do16.Name = "pictureBox_Do16";
            this.pictureBox_Do16.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Do16.TabIndex = 18;
            this.pictureBox_Do16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Do16.TabStop = false;
            // 
            // label_Left
            // 
            this.label_Left.AutoSize = true;
            this.label_Left.ForeColor = System.Drawing.Color.White;
            this.label_Left.Location = new System.Drawing.Point(10, 160);
            this.label_Left.Name = "label_Left";
            this.label_Left.Size = new System.Drawing.Size(28, 12);
            this.label_Left.TabIndex = 19;
            this.label_Left.Text = "Left";
            // 
            // trackBar_Left
            // 
            this.trackBar_Left.Location = new System.Drawing.Point(70, 155);
            this.trackBar_Left.Maximum = 100;
            this.trackBar_Left.Minimum = -100;
            this.trackBar_Left.Name = "trackBar_Left";
            this.trackBar_Left.Size = new System.Drawing.Size(300, 45);
            this.trackBar_Left.TabIndex = 20;
            this.trackBar_Left.TickFrequency = 10;
            this.trackBar_Left.Scroll += new System.EventHandler(this.trackBar_Scroll);
            // 
            // LeftMotorValue
            // 
            this.LeftMotorValue.AutoSize = true;
            this.LeftMotorValue.ForeColor = System.Drawing.Color.White;
            this.LeftMotorValue.Location = new System.Drawing.Point(380, 160);
            this.LeftMotorValue.Name = "LeftMotorValue";
            this.LeftMotorValue.Size = new System.Drawing.Size(11, 12);
            this.LeftMotorValue.TabIndex = 21;
            this.LeftMotorValue.Text = "0";
            // 
            // label_Right
            // 
            this.label_Right.AutoSize = true;
            this.label_Right.ForeColor = System.Drawing.Color.White;
            this.label_Right.Location = new System.Drawing.Point(10, 200);
            this.label_Right.Name = "label_Right";
            this.label_Right.Size = new System.Drawing.Size(35, 12);
            this.label_Right.TabIndex = 22;
            this.label_Right.Text = "Right";
            // 
            // trackBar_Right
            // 
            this.trackBar_Right.Location = new System.Drawing.Point(70, 195);
            this.trackBar_Right.Maximum = 100;
            this.trackBar_Right.Minimum = -100;
            this.trackBar_Right.Name = "trackBar_Right";
            this.trackBar_Right.Size = new System.Drawing.Size(300, 45);
            this.trackBar_Right.TabIndex = 23;
            this.trackBar_Right.TickFrequency = 10;
            this.trackBar_Right.Scroll += new System.EventHandler(this.trackBar_Scroll);
            // 
            // RightMotorValue
            // 
            this.RightMotorValue.AutoSize = true;
            this.RightMotorValue.ForeColor = System.Drawing.Color.White;
            this.RightMotorValue.Location = new System.Drawing.Point(380, 200);
            this.RightMotorValue.Name = "RightMotorValue";
            this.RightMotorValue.Size = new System.Drawing.Size(11, 12);
            this.RightMotorValue.TabIndex = 24;
            this.RightMotorValue.Text = "0";
            // 
            // label_Lift
            // 
            this.label_Lift.AutoSize = true;
            this.label_Lift.ForeColor = System.Drawing.Color.White;
            this.label_Lift.Location = new System.Drawing.Point(10, 240);
            this.label_Lift.Name = "label_Lift";
            this.label_Lift.Size = new System.Drawing.Size(28, 12);
            this.label_Lift.TabIndex = 25;
            this.label_Lift.Text = "Lift";
            // 
            // trackBar_Lift
            // 
            this.trackBar_Lift.Location = new System.Drawing.Point(70, 235);
            this.trackBar_Lift.Maximum = 100;
            this.trackBar_Lift.Minimum = -100;
            this.trackBar_Lift.Name = "trackBar_Lift";
            this.trackBar_Lift.Size = new System.Drawing.Size(300, 45);
            this.trackBar_Lift.TabIndex = 26;
            this.trackBar_Lift.TickFrequency = 10;
            this.trackBar_Lift.Scroll += new System.EventHandler(this.trackBar_Scroll);
            // 
            // LiftMotorValue
            // 
            this.LiftMotorValue.AutoSize = true;
            this.LiftMotorValue.ForeColor = System.Drawing.Color.White;
            this.LiftMotorValue.Location = new System.Drawing.Point(380, 240);
            this.LiftMotorValue.Name = "LiftMotorValue";
            this.LiftMotorValue.Size = new System.Drawing.Size(11, 12);
            this.LiftMotorValue.TabIndex = 27;
            this.LiftMotorValue.Text = "0";
            // 
            // label_Spin
            // 
            this.label_Spin.AutoSize = true;
            this.label_Spin.ForeColor = System.Drawing.Color.White;
            this.label_Spin.Location = new System.Drawing.Point(10, 280);
            this.label_Spin.Name = "label_Spin";
            this.label_Spin.Size = new System.Drawing.Size(28, 12);
            this.label_Spin.TabIndex = 28;
            this.label_Spin.Text = "Spin";
            // 
            // trackBar_Spin
            // 
            this.trackBar_Spin.Location = new System.Drawing.Point(70, 275);
            this.trackBar_Spin.Maximum = 100;
            this.trackBar_Spin.Minimum = -100;
            this.trackBar_Spin.Name = "trackBar_Spin";
            this.trackBar_Spin.Size = new System.Drawing.Size(300, 45);
            this.trackBar_Spin.TabIndex = 29;
            this.trackBar_Spin.TickFrequency = 10;
            this.trackBar_Spin.Scroll += new System.EventHandler(this.trackBar_Scroll);
            // 
            // SpinMotorValue
            // 
            this.SpinMotorValue.AutoSize = true;
            this.SpinMotorValue.ForeColor = System.Drawing.Color.White;
            this.SpinMotorValue.Location = new System.Drawing.Point(380, 280);
            this.SpinMotorValue.Name = "SpinMotorValue";
            this.SpinMotorValue.Size = new System.Drawing.Size(11, 12);
            this.SpinMotorValue.TabIndex = 30;
            this.SpinMotorValue.Text = "0";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(430, 215);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(100, 28);
            this.button7.TabIndex = 31;
            this.button7.Text = "Stop motors";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // pictureBox_Motor
            // 
            this.pictureBox_Motor.Image = global::AgvServer.Properties.Resources.RedLight;
            this.pictureBox_Motor.Location = new System.Drawing.Point(10, 322);
            this.pictureBox_Motor.Name = "pictureBox_Motor";
            this.pictureBox_Motor.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_Motor.TabIndex = 32;
            this.pictureBox_Motor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Motor.TabStop = false;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(40, 320);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(90, 28);
            this.button4.TabIndex = 33;
            this.button4.Text = "Remote";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button4_KeyDown);
            this.button4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button4_KeyUp);
            this.button4.Leave += new System.EventHandler(this.button4_Leave);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(135, 320);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(90, 28);
            this.button5.TabIndex = 34;
            this.button5.Text = "Stop remote";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // label_LineSpeed
            // 
            this.label_LineSpeed.AutoSize = true;
            this.label_LineSpeed.ForeColor = System.Drawing.Color.White;
            this.label_LineSpeed.Location = new System.Drawing.Point(240, 328);
            this.label_LineSpeed.Name = "label_LineSpeed";
            this.label_LineSpeed.Size = new System.Drawing.Size(70, 12);
            this.label_LineSpeed.TabIndex = 35;
            this.label_LineSpeed.Text = "Line speed";
            // 
            // textBox_MootrSpeed
            // 
            this.textBox_MootrSpeed.Location = new System.Drawing.Point(320, 324);
            this.textBox_MootrSpeed.Name = "textBox_MootrSpeed";
            this.textBox_MootrSpeed.Size = new System.Drawing.Size(50, 21);
            this.textBox_MootrSpeed.TabIndex = 36;
            this.textBox_MootrSpeed.Text = "0.5";
            // 
            // label_AngleSpeed
            // 
            this.label_AngleSpeed.AutoSize = true;
            this.label_AngleSpeed.ForeColor = System.Drawing.Color.White;
            this.label_AngleSpeed.Location = new System.Drawing.Point(380, 328);
            this.label_AngleSpeed.Name = "label_AngleSpeed";
            this.label_AngleSpeed.Size = new System.Drawing.Size(77, 12);
            this.label_AngleSpeed.TabIndex = 37;
            this.label_AngleSpeed.Text = "Angle speed";
            // 
            // textBox_MaxAngleSpeed
            // 
            this.textBox_MaxAngleSpeed.Location = new System.Drawing.Point(460, 324);
            this.textBox_MaxAngleSpeed.Name = "textBox_MaxAngleSpeed";
            this.textBox_MaxAngleSpeed.Size = new System.Drawing.Size(50, 21);
            this.textBox_MaxAngleSpeed.TabIndex = 38;
            this.textBox_MaxAngleSpeed.Text = "0.5";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(520, 320);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(90, 28);
            this.button6.TabIndex = 39;
            this.button6.Text = "Set speed";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // label_Led1
            // 
            this.label_Led1.AutoSize = true;
            this.label_Led1.ForeColor = System.Drawing.Color.White;
            this.label_Led1.Location = new System.Drawing.Point(10, 369);
            this.label_Led1.Name = "label_Led1";
            this.label_Led1.Size = new System.Drawing.Size(28, 12);
            this.label_Led1.TabIndex = 40;
            this.label_Led1.Text = "LED1";
            // 
            // textBox_Led1_R
            // 
            this.textBox_Led1_R.Location = new System.Drawing.Point(60, 365);
            this.textBox_Led1_R.Name = "textBox_Led1_R";
            this.textBox_Led1_R.Size = new System.Drawing.Size(45, 21);
            this.textBox_Led1_R.TabIndex = 41;
            this.textBox_Led1_R.Text = "0";
            // 
            // textBox_Led1_G
            // 
            this.textBox_Led1_G.Location = new System.Drawing.Point(110, 365);
            this.textBox_Led1_G.Name = "textBox_Led1_G";
            this.textBox_Led1_G.Size = new System.Drawing.Size(45, 21);
            this.textBox_Led1_G.TabIndex = 42;
            this.textBox_Led1_G.Text = "0";
            // 
            // textBox_Led1_B
            // 
            this.textBox_Led1_B.Location = new System.Drawing.Point(160, 365);
            this.textBox_Led1_B.Name = "textBox_Led1_B";
            this.textBox_Led1_B.Size = new System.Drawing.Size(45, 21);
            this.textBox_Led1_B.TabIndex = 43;
            this.textBox_Led1_B.Text = "0";
            // 
            // label_Led2
            // 
            this.label_Led2.AutoSize = true;
            this.label_Led2.ForeColor = System.Drawing.Color.White;
            this.label_Led2.Location = new System.Drawing.Point(10, 397);
            this.label_Led2.Name = "label_Led2";
            this.label_Led2.Size = new System.Drawing.Size(28, 12);
            this.label_Led2.TabIndex = 44;
            this.label_Led2.Text = "LED2";
            // 
            // textBox_Led2_R
            // 
            this.textBox_Led2_R.Location = new System.Drawing.Point(60, 393);
            this.textBox_Led2_R.Name = "textBox_Led2_R";
            this.textBox_Led2_R.Size = new System.Drawing.Size(45, 21);
            this.textBox_Led2_R.TabIndex = 45;
            this.textBox_Led2_R.Text = "0";
            // 
            // textBox_Led2_G
            // 
            this.textBox_Led2_G.Location = new System.Drawing.Point(110, 393);
            this.textBox_Led2_G.Name = "textBox_Led2_G";
            this.textBox_Led2_G.Size = new System.Drawing.Size(45, 21);
            this.textBox_Led2_G.TabIndex = 46;
            this.textBox_Led2_G.Text = "0";
            // 
            // textBox_Led2_B
            // 
            this.textBox_Led2_B.Location = new System.Drawing.Point(160, 393);
            this.textBox_Led2_B.Name = "textBox_Led2_B";
            this.textBox_Led2_B.Size = new System.Drawing.Size(45, 21);
            this.textBox_Led2_B.TabIndex = 47;
            this.textBox_Led2_B.Text = "0";
            // 
            // label_Led3
            // 
            this.label_Led3.AutoSize = true;
            this.label_Led3.ForeColor = System.Drawing.Color.White;
            this.label_Led3.Location = new System.Drawing.Point(10, 425);
            this.label_Led3.Name = "label_Led3";
            this.label_Led3.Size = new System.Drawing.Size(28, 12);
            this.label_Led3.TabIndex = 48;
            this.label_Led3.Text = "LED3";
            // 
            // textBox_Led3_R
            // 
            this.textBox_Led3_R.Location = new System.Drawing.Point(60, 421);
            this.textBox_Led3_R.Name = "textBox_Led3_R";
            this.textBox_Led3_R.Size = new System.Drawing.Size(45, 21);
            this.textBox_Led3_R.TabIndex = 49;
            this.textBox_Led3_R.Text = "0";
            // 
            // textBox_Led3_G
            // 
            this.textBox_Led3_G.Location = new System.Drawing.Point(110, 421);
            this.textBox_Led3_G.Name = "textBox_Led3_G";
            this.textBox_Led3_G.Size = new System.Drawing.Size(45, 21);
            this.textBox_Led3_G.TabIndex = 50;
            this.textBox_Led3_G.Text = "0";
            // 
            // textBox_Led3_B
            // 
            this.textBox_Led3_B.Location = new System.Drawing.Point(160, 421);
            this.textBox_Led3_B.Name = "textBox_Led3_B";
            this.textBox_Led3_B.Size = new System.Drawing.Size(45, 21);
            this.textBox_Led3_B.TabIndex = 51;
            this.textBox_Led3_B.Text = "0";
            // 
            // label_Led4
            // 
            this.label_Led4.AutoSize = true;
            this.label_Led4.ForeColor = System.Drawing.Color.White;
            this.label_Led4.Location = new System.Drawing.Point(10, 453);
            this.label_Led4.Name = "label_Led4";
            this.label_Led4.Size = new System.Drawing.Size(28, 12);
            this.label_Led4.TabIndex = 52;
            this.label_Led4.Text = "LED4";
            // 
            // textBox_Led4_R
            // 
            this.textBox_Led4_R.Location = new System.Drawing.Point(60, 449);
            this.textBox_Led4_R.Name = "textBox_Led4_R";
            this.textBox_Led4_R.Size = new System.Drawing.Size(45, 21);
            this.textBox_Led4_R.TabIndex = 53;
            this.textBox_Led4_R.Text = "0";
            // 
            // textBox_Led4_G
            // 
            this.textBox_Led4_G.Location = new System.Drawing.Point(110, 449);
            this.textBox_Led4_G.Name = "textBox_Led4_G";
            this.textBox_Led4_G.Size = new System.Drawing.Size(45, 21);
            this.textBox_Led4_G.TabIndex = 54;
            this.textBox_Led4_G.Text = "0";
            // 
            // textBox_Led4_B
            // 
            this.textBox_Led4_B.Location = new System.Drawing.Point(160, 449);
            this.textBox_Led4_B.Name = "textBox_Led4_B";
            this.textBox_Led4_B.Size = new System.Drawing.Size(45, 21);
            this.textBox_Led4_B.TabIndex = 55;
            this.textBox_Led4_B.Text = "0";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(220, 363);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(90, 28);
            this.button3.TabIndex = 56;
            this.button3.Text = "Set LED";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label_Environment
            // 
            this.label_Environment.AutoSize = true;
            this.label_Environment.ForeColor = System.Drawing.Color.White;
            this.label_Environment.Location = new System.Drawing.Point(10, 490);
            this.label_Environment.Name = "label_Environment";
            this.label_Environment.Size = new System.Drawing.Size(77, 12);
            this.label_Environment.TabIndex = 57;
            this.label_Environment.Text = "Environment";
            // 
            // comboBox_Swith
            // 
            this.comboBox_Swith.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Swith.FormattingEnabled = true;
            this.comboBox_Swith.Items.AddRange(new object[] {
            "WelletraTEST",
            "WelletraPROD"});
            this.comboBox_Swith.Location = new System.Drawing.Point(100, 486);
            this.comboBox_Swith.Name = "comboBox_Swith";
            this.comboBox_Swith.Size = new System.Drawing.Size(120, 20);
            this.comboBox_Swith.TabIndex = 58;
            this.comboBox_Swith.SelectedIndexChanged += new System.EventHandler(this.comboBox_Swith_SelectedIndexChanged);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(230, 482);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(90, 28);
            this.button9.TabIndex = 59;
            this.button9.Text = "Switch";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button3_Click_2);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(325, 482);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(90, 28);
            this.button8.TabIndex = 60;
            this.button8.Text = "Switch all";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // RoboCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(59, 79, 129);
            this.ClientSize = new System.Drawing.Size(640, 525);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.comboBox_Swith);
            this.Controls.Add(this.label_Environment);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.textBox_Led4_B);
            this.Controls.Add(this.textBox_Led4_G);
            this.Controls.Add(this.textBox_Led4_R);
            this.Controls.Add(this.label_Led4);
            this.Controls.Add(this.textBox_Led3_B);
            this.Controls.Add(this.textBox_Led3_G);
            this.Controls.Add(this.textBox_Led3_R);
            this.Controls.Add(this.label_Led3);
            this.Controls.Add(this.textBox_Led2_B);
            this.Controls.Add(this.textBox_Led2_G);
            this.Controls.Add(this.textBox_Led2_R);
            this.Controls.Add(this.label_Led2);
            this.Controls.Add(this.textBox_Led1_B);
            this.Controls.Add(this.textBox_Led1_G);
            this.Controls.Add(this.textBox_Led1_R);
            this.Controls.Add(this.label_Led1);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.textBox_MaxAngleSpeed);
            this.Controls.Add(this.label_AngleSpeed);
            this.Controls.Add(this.textBox_MootrSpeed);
            this.Controls.Add(this.label_LineSpeed);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.pictureBox_Motor);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.SpinMotorValue);
            this.Controls.Add(this.trackBar_Spin);
            this.Controls.Add(this.label_Spin);
            this.Controls.Add(this.LiftMotorValue);
            this.Controls.Add(this.trackBar_Lift);
            this.Controls.Add(this.label_Lift);
            this.Controls.Add(this.RightMotorValue);
            this.Controls.Add(this.trackBar_Right);
            this.Controls.Add(this.label_Right);
            this.Controls.Add(this.LeftMotorValue);
            this.Controls.Add(this.trackBar_Left);
            this.Controls.Add(this.label_Left);
            this.Controls.Add(this.pictureBox_Do16);
            this.Controls.Add(this.pictureBox_Do15);
            this.Controls.Add(this.pictureBox_Do14);
            this.Controls.Add(this.pictureBox_Do13);
            this.Controls.Add(this.pictureBox_Do12);
            this.Controls.Add(this.pictureBox_Do11);
            this.Controls.Add(this.pictureBox_Do10);
            this.Controls.Add(this.pictureBox_Do9);
            this.Controls.Add(this.pictureBox_Do8);
            this.Controls.Add(this.pictureBox_Do7);
            this.Controls.Add(this.pictureBox_Do6);
            this.Controls.Add(this.pictureBox_Do5);
            this.Controls.Add(this.pictureBox_Do4);
            this.Controls.Add(this.pictureBox_Do3);
            this.Controls.Add(this.pictureBox_Do2);
            this.Controls.Add(this.pictureBox_Do1);
            this.Controls.Add(this.label_Do);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label_Robot);
            this.Name = "RoboCheck";
            this.Text = "RoboCheck";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestMode_FormClosing);
            this.Load += new System.EventHandler(this.TestMode_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TestMode_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TestMode_KeyPress);
            this.Leave += new System.EventHandler(this.TestMode_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Do16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Lift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Spin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Motor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Robot;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label_Do;
        private System.Windows.Forms.PictureBox pictureBox_Do1;
        private System.Windows.Forms.PictureBox pictureBox_Do2;
        private System.Windows.Forms.PictureBox pictureBox_Do3;
        private System.Windows.Forms.PictureBox pictureBox_Do4;
        private System.Windows.Forms.PictureBox pictureBox_Do5;
        private System.Windows.Forms.PictureBox pictureBox_Do6;
        private System.Windows.Forms.PictureBox pictureBox_Do7;
        private System.Windows.Forms.PictureBox pictureBox_Do8;
        private System.Windows.Forms.PictureBox pictureBox_Do9;
        private System.Windows.Forms.PictureBox pictureBox_Do10;
        private System.Windows.Forms.PictureBox pictureBox_Do11;
        private System.Windows.Forms.PictureBox pictureBox_Do12;
        private System.Windows.Forms.PictureBox pictureBox_Do13;
        private System.Windows.Forms.PictureBox pictureBox_Do14;
        private System.Windows.Forms.PictureBox pictureBox_Do15;
        private System.Windows.Forms.PictureBox pictureBox_Do16;
        private System.Windows.Forms.Label label_Left;
        private System.Windows.Forms.TrackBar trackBar_Left;
        private System.Windows.Forms.Label LeftMotorValue;
        private System.Windows.Forms.Label label_Right;
        private System.Windows.Forms.TrackBar trackBar_Right;
        private System.Windows.Forms.Label RightMotorValue;
        private System.Windows.Forms.Label label_Lift;
        private System.Windows.Forms.TrackBar trackBar_Lift;
        private System.Windows.Forms.Label LiftMotorValue;
        private System.Windows.Forms.Label label_Spin;
        private System.Windows.Forms.TrackBar trackBar_Spin;
        private System.Windows.Forms.Label SpinMotorValue;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.PictureBox pictureBox_Motor;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label_LineSpeed;
        private System.Windows.Forms.TextBox textBox_MootrSpeed;
        private System.Windows.Forms.Label label_AngleSpeed;
        private System.Windows.Forms.TextBox textBox_MaxAngleSpeed;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label_Led1;
        private System.Windows.Forms.TextBox textBox_Led1_R;
        private System.Windows.Forms.TextBox textBox_Led1_G;
        private System.Windows.Forms.TextBox textBox_Led1_B;
        private System.Windows.Forms.Label label_Led2;
        private System.Windows.Forms.TextBox textBox_Led2_R;
        private System.Windows.Forms.TextBox textBox_Led2_G;
        private System.Windows.Forms.TextBox textBox_Led2_B;
        private System.Windows.Forms.Label label_Led3;
        private System.Windows.Forms.TextBox textBox_Led3_R;
        private System.Windows.Forms.TextBox textBox_Led3_G;
        private System.Windows.Forms.TextBox textBox_Led3_B;
        private System.Windows.Forms.Label label_Led4;
        private System.Windows.Forms.TextBox textBox_Led4_R;
        private System.Windows.Forms.TextBox textBox_Led4_G;
        private System.Windows.Forms.TextBox textBox_Led4_B;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label_Environment;
        private System.Windows.Forms.ComboBox comboBox_Swith;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Timer timer1;
    }
}

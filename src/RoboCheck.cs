/*
 * Runs a Windows Forms test panel for one connected vehicle client, chosen by IP address in
 * comboBox1 from CC.userList. A timer tick is the single sending path: in remote mode it turns the
 * held W/A/S/D keys into line and angle speeds, and otherwise it ramps four motor values toward
 * the track-bar targets, sends any digital outputs whose desired state differs from the client's
 * reported state, and resends the LED colours after they change. Buttons switch between remote
 * mode at a 200 ms tick and slider mode at 500 ms, and remote mode ends when button4 or the form
 * loses focus. Other buttons write fixed byte frames to one client or to all of them. The
 * constructor also swaps control captions between Chinese and English.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Diagnostics;

namespace AgvServer
{
    public partial class RoboCheck : Form
    {
        /// <summary>
        /// Each LED colour is stored as R, G, B bytes in that order. button3_Click fills them, and
        /// timer1_Tick sends them as three-number JSON arrays.
        /// </summary>
        byte[] led1_RGB = new byte[3];
        byte[] led2_RGB = new byte[3];
        byte[] led3_RGB = new byte[3];
        byte[] led4_RGB = new byte[3];
        /// <summary>
        /// While this is 0, the next slider-mode tick sends the test-mode command with all four LED
        /// colours and then sets it to 1, so the colours go out once for each change rather than on
        /// every tick.
        /// </summary>
        int MyRefresh = 0;   //0 发送测试模式与灯光颜色

        /// <summary>
        /// Targets come from the track bars or from button resets. The matching Current values are
        /// what is actually sent, moved toward the targets by SpeedCalculate on each tick.
        /// </summary>
        int Motor_Left_Target = 0, Motor_Right_Target = 0, Motor_Lift_Target = 0, Motor_Spin_Target = 0;
        int Motor_Left_Current = 0, Motor_Right_Current = 0, Motor_Lift_Current = 0, Motor_Spin_Current = 0;
        int MotorSpeed = 100;

        //遥控
        bool remote = false;
        /// <summary>
        /// Each flag is set on KeyDown and cleared on KeyUp, and only while remote mode is on.
        /// Holding several keys sets several flags.
        /// </summary>
        bool button_W = false, button_A = false, button_S = false, button_D = false;
        /// <summary>
        /// These limits are the magnitudes sent in remote mode. button6_Click replaces them with
        /// the values typed into the two text boxes.
        /// </summary>
        double MaxLineSpeed = 0.5;
        double MaxAngleSpeed = 0.5;

        /// <summary>
        /// Holds the desired state of the 16 digital outputs as 0 or 1, indexed from zero. DoClick
        /// toggles it, and timer1_Tick pushes any entry that differs from agv.DO.
        /// </summary>
        byte[] DoListState = new byte[16];
        bool ThreadState = false;

        public RoboCheck()
        {
            InitializeComponent();
            pictureBox_Do1.Click += DoClick;
            pictureBox_Do2.Click += DoClick;
            pictureBox_Do3.Click += DoClick;
            pictureBox_Do4.Click += DoClick;
            pictureBox_Do5.Click += DoClick;
            pictureBox_Do6.Click += DoClick;
            pictureBox_Do7.Click += DoClick;
            pictureBox_Do8.Click += DoClick;
            pictureBox_Do9.Click += DoClick;
            pictureBox_Do10.Click += DoClick;
            pictureBox_Do11.Click += DoClick;
            pictureBox_Do12.Click += DoClick;
            pictureBox_Do13.Click += DoClick;
            pictureBox_Do14.Click += DoClick;
            pictureBox_Do15.Click += DoClick;
            pictureBox_Do16.Click += DoClick;
            // Losing focus on button4 ends remote mode, because the W/A/S/D key handlers are
            // attached to that button.
            button4.LostFocus += ButtonLostFocus;
            ThreadState = true;
            // Runs after InitializeComponent so that every designer-created caption already exists
            // when it is translated.
            GetControls1(this);
        }

        private void ButtonLostFocus(object sender, EventArgs e)
        {
            button4_Leave(sender, e);
        }

        /// <summary>
        /// Reads all four bars, whichever one moved, so a single handler keeps every target and
        /// label in step.
        /// </summary>
        private void trackBar_Scroll(object sender, EventArgs e)
        {
            Motor_Left_Target = trackBar_Left.Value;
            Motor_Right_Target = trackBar_Right.Value;
            Motor_Lift_Target = trackBar_Lift.Value;
            Motor_Spin_Target = trackBar_Spin.Value;
            LeftMotorValue.Text = trackBar_Left.Value.ToString();
            RightMotorValue.Text = trackBar_Right.Value.ToString();
            LiftMotorValue.Text = trackBar_Lift.Value.ToString();
            SpinMotorValue.Text = trackBar_Spin.Value.ToString();
        }

        /// <summary>
        /// 电机速度逐步逼近目标，每次最多变化10；direct为true时直接到目标
        /// </summary>
        private int SpeedCalculate(int target, int current, bool direct)
        {
            // Without the direct flag the value moves by at most 10 per call. For example, target
            // 100 and current 35 gives 45, and target -20 and current 0 gives -10. A value within
            // 10 of the target lands on it exactly.
            if (direct) return target;
            if (target > current) return Math.Min(target, current + 10);
            return Math.Max(target, current - 10);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Nothing is sent and no outputs are redrawn until the combo-box text matches a
            // connected client's IP.
            User agv = CC.userList.Find(user => user.ClientIP == comboBox1.Text);
            if (agv == null) return;
            if (remote)
            {
                // Remote mode sends only the speed command. Motor ramping, output changes and the
                // LED resend wait until remote mode ends.
                MotorRemote_New(agv);
            }
            else
            {
                Motor_Left_Current = SpeedCalculate(Motor_Left_Target, Motor_Left_Current, false);
                Motor_Right_Current = SpeedCalculate(Motor_Right_Target, Motor_Right_Current, false);
                Motor_Lift_Current = SpeedCalculate(Motor_Lift_Target, Motor_Lift_Current, false);
                Motor_Spin_Current = SpeedCalculate(Motor_Spin_Target, Motor_Spin_Current, false);
                // The array order is left, right, lift, spin. At the 500 ms slider-mode tick, a
                // jump from 0 to 100 therefore takes ten ticks, about five seconds.
                CarOrder.CMD_motorCtrl(agv, new JArray(Motor_Left_Current, Motor_Right_Current, Motor_Lift_Current, Motor_Spin_Current));
                for (int i = 0; i < 16; i++)
                {
                    // Output numbers on the wire start at 1, so index 0 is sent as output 1. The
                    // command is sent again on each tick for as long as the desired and reported
                    // states still differ.
                    if (DoListState[i] != agv.DO[i]) CarOrder.CMD_SetDo(agv, i + 1, DoListState[i]);
                }
                if (MyRefresh == 0)
                {
                    //进入测试模式并设置灯光颜色
                    JObject j1 = new JObject();
                    j1.Add("led1", new JArray(led1_RGB[0], led1_RGB[1], led1_RGB[2]));
                    j1.Add("led2", new JArray(led2_RGB[0], led2_RGB[1], led2_RGB[2]));
                    j1.Add("led3", new JArray(led3_RGB[0], led3_RGB[1], led3_RGB[2]));
                    j1.Add("led4", new JArray(led4_RGB[0], led4_RGB[1], led4_RGB[2]));
                    CC.SendJson(j1.ToString(), CmdType.CMD_testMode, agv);
                    MyRefresh = 1;
                }
            }
            // The output images are redrawn from agv.DO only when this flag is set. The flag is
            // then cleared so the same reading is not drawn twice.
            if (agv.ReadTestHeat)
            {
                for (int i = 0; i < 16; i++) UpdatePictureBox_DO(i, agv.DO[i]);
                agv.ReadTestHeat = false;
            }
        }

        /// <summary>
        /// 显示DO状态
        /// </summary>
        private void UpdatePictureBox_DO(int num, byte state)
        {
            // Index 0 maps to pictureBox_Do1. Only a state of exactly 1 shows the On image, so any
            // other byte shows Off, and an index outside 0 to 15 changes nothing.
            switch (num)
            {
                case 0:
                    pictureBox_Do1.Image = (state == 1 ? Properties.Resources.OnButton : Properties.Resources.OffButton);
                    break;
                case 1:
                    pictureBox_Do2.Image = (state == 1 ? Properties.Resources.OnButton : Properties.Resources.OffButton);
                    break;
                case 2:
                    pictureBox_Do3.Image = (state == 1 ? Properties.Resources.OnButton : Properties.Resources.OffButton);
                    break;
                case 3:
                    pictureBox_Do4.Image = (state == 1 ? Properties.Resources.OnButton : Properties.Resources.OffButton);
                    break;
                case 4:
                    pictureBox_Do5.Image = (state == 1 ? Properties.Resources.OnButton : Properties.Resources.OffButton);
                    break;
                case 5:
                    pictureBox_Do6.Image = (state == 1 ? Properties.Resources.OnButton : Properties.Resources.OffButton);
                    break;
                case 6:
                    pictureBox_Do7.Image = (state == 1 ? Properties.Resources.OnButton : Properties.Resources.OffButton);
                    break;
                case 7:
                    pictureBox_Do8.Image = (state == 1 ? Properties.Resources.OnButton : Properties.Resources.OffButton);
                    break;
                case 8:
                    pictureBox_Do9.Image = (state == 1 ? Properties.Resources.OnButton : Properties.Resources.OffButton);
                    break;
                case 9:
                    pictureBox_Do10.Image = (state == 1 ? Properties.Resources.OnButton : Properties.Resources.OffButton);
                    break;
                case 10:
                    pictureBox_Do11.Image = (state == 1 ? Properties.Resources.OnButton : Properties.Resources.OffButton);
                    break;
                case 11:
                    pictureBox_Do12.Image = (state == 1 ? Properties.Resources.OnButton : Properties.Resources.OffButton);
                    break;
                case 12:
                    pictureBox_Do13.Image = (state == 1 ? Properties.Resources.OnButton : Properties.Resources.OffButton);
                    break;
                case 13:
                    pictureBox_Do14.Image = (state == 1 ? Properties.Resources.OnButton : Properties.Resources.OffButton);
                    break;
                case 14:
                    pictureBox_Do15.Image = (state == 1 ? Properties.Resources.OnButton : Properties.Resources.OffButton);
                    break;
                case 15:
                    pictureBox_Do16.Image = (state == 1 ? Properties.Resources.OnButton : Properties.Resources.OffButton);
                    break;
            }
        }

        private void comboBox1_DropDown(object sender, EventArgs e)
        {
            // The list is rebuilt each time it opens, so it shows the clients connected at that
            // moment.
            comboBox1.Items.Clear();
            foreach (User user in CC.userList)
            {
                comboBox1.Items.Add(user.ClientIP);
            }
        }

        private void TestMode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches the handlers that the constructor attached, matching them one for one.
            button4.LostFocus -= ButtonLostFocus;
            pictureBox_Do1.Click -= DoClick;
            pictureBox_Do2.Click -= DoClick;
            pictureBox_Do3.Click -= DoClick;
            pictureBox_Do4.Click -= DoClick;
            pictureBox_Do5.Click -= DoClick;
            pictureBox_Do6.Click -= DoClick;
            pictureBox_Do7.Click -= DoClick;
            pictureBox_Do8.Click -= DoClick;
            pictureBox_Do9.Click -= DoClick;
            pictureBox_Do10.Click -= DoClick;
            pictureBox_Do11.Click -= DoClick;
            pictureBox_Do12.Click -= DoClick;
            pictureBox_Do13.Click -= DoClick;
            pictureBox_Do14.Click -= DoClick;
            pictureBox_Do15.Click -= DoClick;
            pictureBox_Do16.Click -= DoClick;
            ThreadState = false;
            GC.Collect();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // Each value must parse as a number from 0 to 255, or Convert.ToByte throws. The
                // catch then shows an error, leaves the colours already assigned in place and
                // skips resetting MyRefresh.
                led1_RGB[0] = Convert.ToByte(textBox_Led1_R.Text);
                led1_RGB[1] = Convert.ToByte(textBox_Led1_G.Text);
                led1_RGB[2] = Convert.ToByte(textBox_Led1_B.Text);
                led2_RGB[0] = Convert.ToByte(textBox_Led2_R.Text);
                led2_RGB[1] = Convert.ToByte(textBox_Led2_G.Text);
                led2_RGB[2] = Convert.ToByte(textBox_Led2_B.Text);
                led3_RGB[0] = Convert.ToByte(textBox_Led3_R.Text);
                led3_RGB[1] = Convert.ToByte(textBox_Led3_G.Text);
                led3_RGB[2] = Convert.ToByte(textBox_Led3_B.Text);
                led4_RGB[0] = Convert.ToByte(textBox_Led4_R.Text);
                led4_RGB[1] = Convert.ToByte(textBox_Led4_G.Text);
                led4_RGB[2] = Convert.ToByte(textBox_Led4_B.Text);
                // Makes the next slider-mode tick send the new colours. This line runs only when
                // all twelve values parse.
                MyRefresh = 0;
            }
            catch
            {
                // The message follows the same language setting that GetControls1 uses for
                // captions.
                MessageBox.Show(CC.MyTextLanguage == "Chinese" ? "颜色输入错误" : "Colour input error");
            }
        }


        private void button4_Click(object sender, EventArgs e)
        {
            // Enters remote mode. Zeroing the slider targets means that when remote mode ends, the
            // ramp heads toward 0 rather than back to the old slider values. The tick speeds up to
            // 200 ms for key response.
            pictureBox_Motor.Image = Properties.Resources.GreenLight;
            Motor_Left_Target = 0;
            Motor_Right_Target = 0;
            Motor_Lift_Target = 0;
            Motor_Spin_Target = 0;
            remote = true;
            timer1.Interval = 200;            
        }

        private void DoClick(object sender, EventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            // The control name minus its first 13 characters, the length of "pictureBox_Do", is
            // the output number. For example, pictureBox_Do7 gives "7", which becomes index 6.
            int num = Convert.ToInt32(p.Name.Substring(13))-1;
            // The image changes at once, but the output itself changes only when the next
            // slider-mode tick sends the difference.
            if(DoListState[num] == 1)
            {
                p.Image = Properties.Resources.OffButton;
                DoListState[num] = 0;
            }            
            else
            {
                DoListState[num] = 1;
                p.Image = Properties.Resources.OnButton;
            }
        }
 

        private void button5_Click(object sender, EventArgs e)
        {
            remote = false;
            pictureBox_Motor.Image = Properties.Resources.RedLight;
            // Leaving remote mode by this button, by button4 losing focus, or by the form's Leave
            // event all restore the red light and the 500 ms tick.
            timer1.Interval = 500;
        }

        private void TestMode_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void TestMode_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button4_KeyDown(object sender, KeyEventArgs e)
        {
            if (remote == false)
            {
                return;
            }

            // Only one flag changes per event because of the else-if chain. Other keys are
            // ignored.
            if (e.KeyCode == Keys.W) button_W = true;
            else if (e.KeyCode == Keys.A) button_A = true;
            else if (e.KeyCode == Keys.S) button_S = true;
            else if (e.KeyCode == Keys.D) button_D = true;
        }

        private void button4_KeyUp(object sender, KeyEventArgs e)
        {            
            if (remote == false)
            {
                return;
            }

            if (e.KeyCode == Keys.W) button_W = false;
            else if (e.KeyCode == Keys.A) button_A = false;
            else if (e.KeyCode == Keys.S) button_S = false;
            else if (e.KeyCode == Keys.D) button_D = false;
        }

        /// <summary>
        /// Maps key combinations to left and right wheel targets, with MotorSpeed as full speed.
        /// With 100: W+A gives 50 and 75, W alone gives 100 and 100, and D alone spins with 50 and
        /// -50. Combinations are checked before single keys. When no key is held, the left and
        /// right values step toward zero both inside the else branch and again below, so they can
        /// move by 20 in one call.
        /// </summary>
        private void MotorRemote()
        {
            if (button_W == true && button_A == true)
            {
                Motor_Left_Target = (int)(MotorSpeed * 0.5);
                Motor_Right_Target = (int)(MotorSpeed * 0.75);
            }
            else if (button_W == true && button_D == true)
            {
                Motor_Left_Target = (int)(MotorSpeed * 0.75);
                Motor_Right_Target = (int)(MotorSpeed * 0.5);
            }
            else if (button_S == true && button_A == true)
            {
                Motor_Left_Target = (int)(MotorSpeed * 0.5) * (-1);
                Motor_Right_Target = (int)(MotorSpeed * 0.75) * (-1);
            }
            else if (button_S == true && button_D == true)
            {
                Motor_Left_Target = (int)(MotorSpeed * 0.75) * (-1);
                Motor_Right_Target = (int)(MotorSpeed * 0.5) * (-1);
            }
            else if (button_W == true)
            {
                Motor_Left_Target = MotorSpeed;
                Motor_Right_Target = MotorSpeed;
            }
            else if(button_D == true)
            {
                Motor_Left_Target = (int)(MotorSpeed * 0.5);
                Motor_Right_Target = (int)(MotorSpeed * 0.5) * (-1);
            }
            else if (button_S == true)
            {
                Motor_Left_Target = MotorSpeed * (-1);
                Motor_Right_Target = MotorSpeed * (-1);
            }
            else if (button_A == true)
            {
                Motor_Left_Target = (int)(MotorSpeed * 0.5) * (-1);
                Motor_Right_Target = (int)(MotorSpeed * 0.5);
            }
            else
            {
                Motor_Left_Target = 0;
                Motor_Right_Target = 0;
                Motor_Left_Current = SpeedCalculate(Motor_Left_Target, Motor_Left_Current, false);
                Motor_Right_Current = SpeedCalculate(Motor_Right_Target, Motor_Right_Current, false);
            }
            Motor_Left_Current = SpeedCalculate(Motor_Left_Target, Motor_Left_Current, false);
            Motor_Right_Current = SpeedCalculate(Motor_Right_Target, Motor_Right_Current, false);
            Motor_Lift_Current = SpeedCalculate(Motor_Lift_Target, Motor_Lift_Current, false);
            Motor_Spin_Current = SpeedCalculate(Motor_Spin_Target, Motor_Spin_Current, false);
        }

        private void MotorRemote_New(User agv)
        {
            double line_speed = 0;
            double angle_speed = 0;
            // W wins over S and A wins over D when both are held. A turns with a positive angle
            // speed and D with a negative one, and no key held sends zero for that axis.
            if (button_W)
            {
                line_speed = MaxLineSpeed;
            }
            else if(button_S)
            {
                line_speed = MaxLineSpeed * -1;
            }

            if(button_A)
            {
                angle_speed = MaxAngleSpeed;
            }
            else if(button_D)
            {
                angle_speed = MaxAngleSpeed * -1;
            }

            CarOrder.CMD_RemoteMotor(agv, line_speed, angle_speed);
        }
        private void button6_Click(object sender, EventArgs e)
        {
            // Both text boxes are read as plain doubles, with no clamping, and take effect on the
            // next remote-mode tick.
            MaxLineSpeed = Convert.ToDouble(textBox_MootrSpeed.Text);
            MaxAngleSpeed = Convert.ToDouble(textBox_MaxAngleSpeed.Text);
        }

        private void TestMode_Load(object sender, EventArgs e)
        {

        }

        private void button4_Leave(object sender, EventArgs e)
        {
            pictureBox_Motor.Image = Properties.Resources.RedLight;
            remote = false;
            timer1.Interval = 500;
        }

        private void TestMode_Leave(object sender, EventArgs e)
        {
            pictureBox_Motor.Image = Properties.Resources.RedLight;
            remote = false;
            timer1.Interval = 500;
        }

        /// <summary>
        /// Zeroes the Current values as well as the targets, so the next slider-mode tick sends
        /// zeros at once with no ramp down. The labels are set by hand because setting Value in
        /// code does not raise the Scroll event.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            Motor_Left_Target = 0;
            Motor_Right_Target = 0;
            Motor_Lift_Target = 0;
            Motor_Spin_Target = 0;
            Motor_Left_Current = 0;
            Motor_Right_Current = 0;
            Motor_Lift_Current = 0;
            Motor_Spin_Current = 0;
            trackBar_Left.Value = 0;
            trackBar_Right.Value = 0;
            trackBar_Lift.Value = 0;
            trackBar_Spin.Value = 0;
            SpinMotorValue.Text = "0";
            LeftMotorValue.Text = "0";
            RightMotorValue.Text = "0";
            LiftMotorValue.Text = "0";
        }

        /// <summary>
        /// 字符串转16进制字节数组
        /// </summary>
        private byte[] StringToBytes(string s)
        {
            // Reads two hex digits per byte. For example, "0AFF" gives {10, 255}. With an odd
            // length, the last character is ignored.
            int length = s.Length;
            int arrLen = length / 2;
            byte[] buffer = new byte[arrLen];
            int index = 0;
            for (int i = 0; i < arrLen; i++)
            {
                string hex = s.Substring(index, 2);
                buffer[i] = Convert.ToByte(hex, 16);
                index = index + 2;
            }
            return buffer;
        }

        private void button3_Click_2(object sender, EventArgs e)
        {
            // The frame chosen depends on the exact text shown in comboBox_Swith. Any other text
            // sends nothing.
            if (comboBox_Swith.Text == "WelletraTEST")
            {
                string shuju = "FC0D0000000000000000ED6B5A";
                for (int i = 0; i < CC.userList.Count; i++)
                {
                    // The frame goes to each client whose IP matches the selected one. It is
                    // written straight to the client's writer and flushed, bypassing CC.SendJson.
                    if (CC.userList[i].ClientIP == comboBox1.Text)
                    {
                        CC.userList[i].bw.Write(StringToBytes(shuju));
                        CC.userList[i].bw.Flush();
                    }
                }
            }
            else if (comboBox_Swith.Text == "WelletraPROD")
            {
                string shuju = "FC0D00000000000000012CAB5A";
                for (int i = 0; i < CC.userList.Count; i++)
                {
                    if (CC.userList[i].ClientIP == comboBox1.Text)
                    {
                        CC.userList[i].bw.Write(StringToBytes(shuju));
                        CC.userList[i].bw.Flush();
                    }
                }
            }

        }

        private void GetControls1(Control fatherControl)
        {
            // Children are translated before their parent because the recursion runs first. Each
            // control's text is then compared against every entry in CC.JsonList.
            Control.ControlCollection mycollection = fatherControl.Controls;
            foreach (Control control in mycollection)
            {
                if (control.Controls != null)
                {
                    GetControls1(control);

                }
                foreach (JToken token in CC.JsonList)
                {
                    if (CC.MyTextLanguage == "Chinese")
                    {
                        // In Chinese mode an English caption is replaced by its Chinese entry, and
                        // in any other mode a Chinese caption becomes English. A caption with no
                        // matching entry stays as it is.
                        if (token["English"].ToString() == control.Text)
                        {
                            control.Text = token["Chinese"].ToString();
                        }
                    }
                    else
                    {
                        if (token["Chinese"].ToString() == control.Text)
                        {
                            control.Text = token["English"].ToString();
                        }
                    }
                }

            }
        }
        private void button8_Click(object sender, EventArgs e)
        {

            // Unlike button3_Click_2, this sends the chosen frame to every connected client. It
            // also clears the client selection, so timer1_Tick stops sending until a client is
            // picked again.
            if (comboBox_Swith.Text == "WelletraTEST")
            {
                string shuju = "FC0D0000000000000000ED6B5A";
                for (int i = 0; i < CC.userList.Count; i++)
                {

                    CC.userList[i].bw.Write(StringToBytes(shuju));
                    CC.userList[i].bw.Flush();
                    comboBox1.Text = "";
                }
            }
            else if (comboBox_Swith.Text == "WelletraPROD")
            {
                string shuju = "FC0D00000000000000012CAB5A";
                for (int i = 0; i < CC.userList.Count; i++)
                {
                    CC.userList[i].bw.Write(StringToBytes(shuju));
                    CC.userList[i].bw.Flush();
                    comboBox1.Text = "";
                }
            }

        }

        private void comboBox_Swith_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

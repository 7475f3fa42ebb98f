/*
 * Drives one robot through a list of X,Y targets. Start parses the lines into TaskList, resets the
 * counter and raises the robot's NextTaskSend flag. Each timer tick that finds the flag true
 * clears it and sends the next move. Code outside this form must set the flag back to true before
 * the following target is sent. Stop only halts further sends.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AgvServer
{
    /// <summary>
    /// 任务链：小车回复移动完成（NextTaskSend）后再发下一个目标点
    /// </summary>
    public partial class RoboTask : Form
    {
        /// <summary>
        /// Each element is {X, Y} in the order typed.
        /// </summary>
        List<UInt32[]> TaskList = new List<UInt32[]>();
        /// <summary>
        /// Number of targets already sent; it is also the index of the next one.
        /// </summary>
        int TaskIndex = 0;
        bool TaskRun = false;

        public RoboTask()
        {
            InitializeComponent();
            MultiLanguage.LoadLanguage(this, CC.MyTextLanguage);
        }

        private void comboBox1_DropDown(object sender, EventArgs e)
        {
            comboBox1.Items.Clear();
            foreach (User user in CC.userList)
            {
                comboBox1.Items.Add(user.ClientIP);
            }
        }

        private void button_Start_Click(object sender, EventArgs e)
        {
            List<UInt32[]> list = new List<UInt32[]>();
            try
            {
                foreach (string line in textBox_Task.Lines)
                {
                    // Blank lines are skipped. Any other line must split into exactly two
                    // non-negative integers, otherwise the message is shown and the running chain
                    // is left unchanged.
                    if (line.Trim() == "") continue;
                    string[] xy = line.Split(',');
                    if (xy.Length != 2) throw new FormatException();
                    list.Add(new UInt32[] { Convert.ToUInt32(xy[0].Trim()), Convert.ToUInt32(xy[1].Trim()) });
                }
            }
            catch
            {
                MessageBox.Show(CC.MyTextLanguage == "Chinese" ? "任务输入错误" : "Task input error");
                return;
            }
            User agv = CC.userList.Find(user => user.ClientIP == comboBox1.Text);
            // With no matching robot this returns without a message and leaves the old chain state
            // as it was.
            if (agv == null) return;
            TaskList = list;
            TaskIndex = 0;
            TaskRun = true;
            // Raising the flag lets the first tick send target 0 without waiting for a reply.
            agv.NextTaskSend = true;
            label_State.Text = "0/" + TaskList.Count;
        }

        private void button_Stop_Click(object sender, EventArgs e)
        {
            TaskRun = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!TaskRun) return;
            // The robot is looked up again on every tick, so changing the selection sends the
            // remaining targets to the newly chosen robot.
            User agv = CC.userList.Find(user => user.ClientIP == comboBox1.Text);
            if (agv == null || !agv.NextTaskSend) return;
            // Example with 3 targets: ticks send indexes 0, 1 and 2, and the label reads 1/3, 2/3,
            // 3/3. The chain ends only on a later tick where the flag is true again. An empty list
            // ends on the first tick.
            if (TaskIndex < TaskList.Count)
            {
                agv.NextTaskSend = false;
                CarOrder.MoveOder(agv, TaskList[TaskIndex][0], TaskList[TaskIndex][1]);
                TaskIndex++;
                label_State.Text = TaskIndex + "/" + TaskList.Count;
            }
            else
            {
                TaskRun = false;
                label_State.Text = CC.MyTextLanguage == "Chinese" ? "任务链完成" : "Task chain done";
            }
        }
    }
}

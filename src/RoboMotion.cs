/*
 * Sends one hand-picked command to one robot chosen by IP. Send parses the comma-separated
 * integers and checks their count against the names in the parentheses of the selected item. It
 * then dispatches on SelectedIndex to a CarOrder method and shows CC.SendMsg in the text box. The
 * case numbers depend on the item order in comboBox_Order, so reordering those items requires
 * renumbering the switch.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace AgvServer
{
    /// <summary>
    /// 给选中的小车下发CarOrder的各条指令，参数用逗号分隔
    /// </summary>
    public partial class RoboMotion : Form
    {
        public RoboMotion()
        {
            InitializeComponent();
            // Preselecting item 0 keeps SelectedIndex from being -1, so Text always holds a name
            // like "Move(X,Y,Direction)".
            comboBox_Order.SelectedIndex = 0;
            MultiLanguage.LoadLanguage(this, CC.MyTextLanguage);
        }

        /// <summary>
        /// Reloading on each drop-down lets robots that connected after the form opened appear in
        /// the list.
        /// </summary>
        private void comboBox1_DropDown(object sender, EventArgs e)
        {
            comboBox1.Items.Clear();
            foreach (User user in CC.userList)
            {
                comboBox1.Items.Add(user.ClientIP);
            }
        }

        private void button_Send_Click(object sender, EventArgs e)
        {
            User agv = CC.userList.Find(user => user.ClientIP == comboBox1.Text);
            // 指令名括号里是它的参数，如 Move(X,Y,Direction)
            string order = comboBox_Order.Text;
            // Example: "Move(X,Y,Direction)" gives "X,Y,Direction", which is 3 names.
            // "PointCalibration()" gives "", which is 0 names.
            string names = order.Substring(order.IndexOf('(') + 1).TrimEnd(')');
            int[] p;
            try
            {
                // A blank box means no parameters. Spaces around values are trimmed, so "1, 2,3"
                // works. A non-integer or out-of-range piece leaves p null.
                p = textBox_Param.Text.Trim() == "" ? new int[0] : textBox_Param.Text.Split(',').Select(x => Convert.ToInt32(x.Trim())).ToArray();
            }
            catch
            {
                p = null;
            }
            // Matching the count here keeps every p[i] index below in range.
            if (agv == null || p == null || p.Length != (names == "" ? 0 : names.Split(',').Length))
            {
                MessageBox.Show(CC.MyTextLanguage == "Chinese" ? "参数输入错误" : "Parameter input error");
                return;
            }
            switch (comboBox_Order.SelectedIndex)
            {
                case 0:
                    // The second typed value goes into the first numeric slot and the first value
                    // into the second. In the default unchecked context a negative value cast to
                    // UInt32 wraps, so -1 becomes 4294967295.
                    CarOrder.MoveOder(agv, new JArray(), (UInt32)p[1], (UInt32)p[0], agvDirection: (UInt32)p[2]);
                    break;
                case 1:
                    CarOrder.LiftOrder(agv, (UInt32)p[0], (UInt32)p[1]);
                    break;
                case 2:
                    CarOrder.CarRotateOrder(agv, (UInt32)p[0]);
                    break;
                case 3:
                    CarOrder.ShelfRotateOrder(agv, p[0]);
                    break;
                case 4:
                    CarOrder.PointCalibration(agv);
                    break;
                case 5:
                    CarOrder.ShelfCalibration(agv);
                    break;
                case 6:
                    // The first two values are swapped here as well, and p[4] stays a signed int.
                    CarOrder.ChargerOrder(agv, (UInt32)p[1], (UInt32)p[0], (UInt32)p[2], (UInt32)p[3], p[4]);
                    break;
                case 7:
                    CarOrder.CMD_RollerWork(agv, p[0], p[1], p[2], p[3]);
                    break;
                case 8:
                    CarOrder.CMD_RollerRoll(agv, p[0], p[1], p[2], p[3]);
                    break;
                case 9:
                    CarOrder.CMD_workbin(agv, p[0]);
                    break;
                case 10:
                    CarOrder.calibrationParameters(agv, p[0]);
                    break;
                case 11:
                    CarOrder.softEmergencyStop(agv, p[0]);
                    break;
            }
            richTextBox1.Text = CC.SendMsg;
        }
    }
}

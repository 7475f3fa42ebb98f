/*
 * Starts a firmware upload for one robot. Upgrade reads the chosen file and replaces any pending
 * CC.AgvUpdateList entry for that IP with the bytes and block count. It then sends the boot-load
 * command. The timer mirrors CC.AgvUpdateListMes into the list box and shows the selected robot's
 * progress fields.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace AgvServer
{
    /// <summary>
    /// 给小车下载升级文件：登记到CC.AgvUpdateList后让小车进入Bootload，小车重连后由User分块发送
    /// </summary>
    public partial class RoboUpgrade : Form
    {
        public RoboUpgrade()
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

        private void button_Open_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox_File.Text = openFileDialog1.FileName;
            }
        }

        private void button_Upgrade_Click(object sender, EventArgs e)
        {
            User agv = CC.userList.Find(user => user.ClientIP == comboBox1.Text);
            byte[] buff;
            try
            {
                // Any read failure, such as an empty or missing path, is turned into null and
                // reported below.
                buff = File.ReadAllBytes(textBox_File.Text);
            }
            catch
            {
                buff = null;
            }
            if (agv == null || buff == null)
            {
                MessageBox.Show(CC.MyTextLanguage == "Chinese" ? "请选择小车和升级文件" : "Choose a robot and a firmware file");
                return;
            }
            // Removing first keeps at most one entry per IP from this form.
            CC.AgvUpdateList.RemoveAll(mes => mes.ClientIp == agv.ClientIP);
            // Ceiling division: with a block size of 1024, a 2500-byte file gives (2500+1023)/1024
            // = 3 blocks. An empty file gives 0 blocks.
            CC.AgvUpdateList.Add(new AgvUpdateMes(agv.ClientIP, buff, (UInt16)((buff.Length + CC.BinBlockSize - 1) / CC.BinBlockSize)));
            CarOrder.EntryBootLoad(agv);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The list box is rebuilt only when the counts differ, so changed text in entries at
            // the same count is not shown.
            if (listBox1.Items.Count != CC.AgvUpdateListMes.Count)
            {
                listBox1.Items.Clear();
                listBox1.Items.AddRange(CC.AgvUpdateListMes.ToArray());
            }
            //小车重连后是新的User，取最后一个
            User agv = CC.userList.FindLast(user => user.ClientIP == comboBox1.Text);
            if (agv != null)
            {
                // Displayed as "sent/total  state", for example "2/3  " followed by UpdateState.
                label_Progress.Text = agv.IndexBinNum + "/" + agv.BinNum + "  " + agv.UpdateState;
            }
        }
    }
}

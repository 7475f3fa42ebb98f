/*
 * Lets an operator pick a connected vehicle by client IP, send it read or write commands through
 * CC.SendJson, and watch its replies in the text box. Reads send an empty JSON object. Writes
 * first check that the text parses as JSON, then clear ResultDone and show a writing state. A 500
 * ms timer copies a changed NewMsg into the text box and turns a set ResultDone into a done label.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace AgvServer
{
    /// <summary>
    /// 读写小车的网络、模型、控制参数，重启小车
    /// </summary>
    public partial class RoboConfig : Form
    {
        /// <summary>
        /// Checked on each tick so the text box is overwritten only when the vehicle's message
        /// changes, which keeps user edits otherwise.
        /// </summary>
        string LastMsg = "";   //文本框最近一次取到的NewMsg

        public RoboConfig()
        {
            InitializeComponent();
            MultiLanguage.LoadLanguage(this, CC.MyTextLanguage);
        }

        private void comboBox1_DropDown(object sender, EventArgs e)
        {
            // Rebuilt on each drop-down so the list shows the vehicles connected right then; every
            // later lookup matches comboBox1.Text against these IPs.
            comboBox1.Items.Clear();
            foreach (User user in CC.userList)
            {
                comboBox1.Items.Add(user.ClientIP);
            }
        }

        private void ReadConfig(UInt16 cmd)
        {
            User agv = CC.userList.Find(user => user.ClientIP == comboBox1.Text);
            if (agv == null) return;
            CC.SendJson("{}", cmd, agv);
        }

        private void WriteConfig(UInt16 cmd, string json)
        {
            User agv = CC.userList.Find(user => user.ClientIP == comboBox1.Text);
            if (agv == null) return;
            try
            {
                // The parse result is discarded and serves only to reject malformed text before
                // anything is sent.
                JObject.Parse(json);
            }
            catch
            {
                MessageBox.Show(CC.MyTextLanguage == "Chinese" ? "JSON输入错误" : "JSON input error");
                return;
            }
            // Cleared before sending so an earlier completion is not shown as done for this
            // command.
            agv.ResultDone = false;
            CC.SendJson(json, cmd, agv);
            label_State.Text = CC.MyTextLanguage == "Chinese" ? "写入中…" : "writing…";
        }

        private void button_ReadNetWork_Click(object sender, EventArgs e) { ReadConfig(CmdType.CMD_ReadNetWork); }
        private void button_ReadAdmin_Click(object sender, EventArgs e) { ReadConfig(CmdType.CMD_ReadAdmin); }
        private void button_ReadModel_Click(object sender, EventArgs e) { ReadConfig(CmdType.CMD_ReadModel); }
        private void button_ReadControl_Click(object sender, EventArgs e) { ReadConfig(CmdType.CMD_ReadControl); }
        private void button_WriteNetWork_Click(object sender, EventArgs e) { WriteConfig(CmdType.CMD_WriteNetWork, richTextBox1.Text); }
        private void button_WriteModel_Click(object sender, EventArgs e) { WriteConfig(CmdType.CMD_WriteModel, richTextBox1.Text); }
        private void button_WriteControl_Click(object sender, EventArgs e) { WriteConfig(CmdType.CMD_WriteControl, richTextBox1.Text); }
        private void button_Restart_Click(object sender, EventArgs e) { WriteConfig(CmdType.CMD_Restart, "{}"); }

        private void timer1_Tick(object sender, EventArgs e)
        {
            User agv = CC.userList.Find(user => user.ClientIP == comboBox1.Text);
            if (agv == null) return;
            if (agv.NewMsg != LastMsg)
            {
                LastMsg = agv.NewMsg;
                richTextBox1.Text = agv.NewMsg;
            }
            if (agv.ResultDone)
            {
                // Reset after reporting so each completion shows done once.
                agv.ResultDone = false;
                label_State.Text = CC.MyTextLanguage == "Chinese" ? "完成" : "done";
            }
        }
    }
}

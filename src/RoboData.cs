/*
 * Shows one grid row per entry in CC.userList and keeps it current by rebuilding every row on each
 * timer1 tick. The Read button sends a read-used-time command to every user; the grid shows
 * whatever values the users hold at the next rebuild.
 */
using System;
using System.Windows.Forms;

namespace AgvServer
{
    /// <summary>
    /// 每台小车的版本、编译日期时间、运行时间和最近一次异常；timer1每1000ms重建表格
    /// </summary>
    public partial class RoboData : Form
    {
        public RoboData()
        {
            InitializeComponent();
            MultiLanguage.LoadLanguage(this, CC.MyTextLanguage);
        }

        private void RoboData_Load(object sender, EventArgs e)
        {
            string[] names = { "IP", "Version", "BuildDate", "BuildTime", "UsedTime", "ExceptionType", "ExceptionCode", "ExceptionContent" };
            dataGridView1.ColumnCount = names.Length;
            for (int i = 0; i < names.Length; i++)
            {
                dataGridView1.Columns[i].Name = names[i];
                dataGridView1.Columns[i].Width = 115;
            }
            UpdateDataGridView();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            UpdateDataGridView();
        }

        private void UpdateDataGridView()
        {
            // Clearing first means rows for users no longer in the list disappear, and any grid
            // selection is lost on every refresh.
            dataGridView1.Rows.Clear();
            foreach (User user in CC.userList)
            {
                dataGridView1.Rows.Add(user.ClientIP, user.Version, user.BuildDate, user.BuildTime, user.UsedTime.ToString(),
                    user.exceptionType.ToString(), user.exceptionCode.ToString(), user.exceptionContent);
            }
        }

        private void button_Read_Click(object sender, EventArgs e)
        {
            foreach (User user in CC.userList)
            {
                // Every user gets the same empty JSON body; no reply is read here.
                CC.SendJson("{}", CmdType.CMD_ReadUsedTime, user);
            }
        }
    }
}

/*
 * Sends a lift command with each user's current coordinates every 100 ms, using CC.SendJson, until
 * stopped. The two buttons only switch the timer and the status label. The tick does all the
 * sending and advances the shared CC.msgSeq counter.
 */
using Newtonsoft.Json.Linq;
using Route.IxvoroApiLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static AgvServer.Route.IxvoroApiLib.ApiHelper;

namespace AgvServer
{
    public class FormText : Form
    {
        private Button button1;
        private Timer timer1;
        private Button button2;
        private Label label1;
        private IContainer components = null;

        public FormText()
        {
            InitializeComponent();
        }

        private void FormText_Load(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The interval is reset on each start. The WinForms timer raises Tick on the UI
            // thread.
            timer1.Interval = 100;
            timer1.Enabled = true;
            label1.Text = "任务已开始";
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            string JSON_MAP = System.IO.File.ReadAllText(@"SwitchMap.json");
            for (int i = 0; i < CC.userList.Count; i++)
            {
                User user = CC.userList[i];

                // Position holds two coordinates: the low five decimal digits give X and the
                // higher digits give Y, each times ten. Because % and * bind left to right,
                // 1203450 gives X 34500 and Y 120.
                UInt32 x = user.Position % 100000*10,
                       y = user.Position / 100000 * 10;
                JObject jobj = new JObject();
                // jobID reads msgSeq before the post-increment on the next line, so both IDs carry
                // the same number and the counter rises by one per user.
                jobj.Add("jobID", CC.msgSeq.ToString());
                jobj.Add("uniqueID", (CC.msgSeq++).ToString());
                jobj.Add("curX", user.Position % 100000 * 10);
                jobj.Add("curY", user.Position / 100000 * 10);
                jobj.Add("jackState", 0);
                jobj.Add("JackHeight", 0);
                // 升降状态
                jobj.Add("jackHeight", 0);
                CC.SendJson(jobj.ToString(),CmdType.CMD_Lift,  user);
                System.Console.Write("1 ");
            }
            Console.WriteLine(DateTime.Now);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            label1.Text = "任务已停止";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.button1 = new Button();
            this.timer1 = new Timer(this.components);
            this.button2 = new Button();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(91, 183);
            this.button1.Name = "button1";
            this.button1.Size = new Size(132, 76);
            this.button1.TabIndex = 0;
            this.button1.Text = "开始";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // button2
            // 
            this.button2.Location = new Point(308, 183);
            this.button2.Name = "button2";
            this.button2.Size = new Size(132, 76);
            this.button2.TabIndex = 1;
            this.button2.Text = "停止";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 30F);
            this.label1.Location = new Point(86, 98);
            this.label1.Name = "label1";
            this.label1.Size = new Size(137, 40);
            this.label1.TabIndex = 2;
            this.label1.Text = "label1";
            // 
            // FormText
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(758, 474);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "FormText";
            this.Text = "FormText";
            this.Load += new EventHandler(this.FormText_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

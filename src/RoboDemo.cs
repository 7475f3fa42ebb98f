/*
 * Runs a TCP server window: a menu command starts a listener whose accept loop wraps each incoming
 * client in a User and appends it to CC.userList. A 200 ms timer then polls that list, moving each
 * user's pending message, heartbeat and error text into the text boxes, filtered by the combo box
 * choice, and it drops users whose Subsist flag has gone false. On load, Init.json supplies the
 * language, the caption translation pairs and the log switch, and the log folders are archived and
 * pruned. Other menu items open tool windows, some held to one instance each through
 * GenericSingleton.
 */
namespace AgvServer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Net.Sockets;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using System.Net.NetworkInformation;
    using System.IO;
    using System.Runtime.ExceptionServices;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System.Collections.Concurrent;
    using System.Linq.Expressions;
    using ICSharpCode.SharpZipLib.Zip;
    using static System.Net.Mime.MediaTypeNames;
    using System.Media;
    using System.Runtime.InteropServices;

    public partial class RoboDemo : Form
    {
        /// <summary>
        /// Signature shared by the one-string setters below, so that each can be queued on the UI
        /// thread through BeginInvoke.
        /// </summary>
        public delegate void MyInvoke(string str1); // 创建代理
        /// <summary>
        /// Null until Connect is first clicked; the closing and Disconnect handlers test it before
        /// removing users and stopping.
        /// </summary>
        TcpListener myListener;
        public RoboDemo()
        {
            InitializeComponent();
            FormClosing += new FormClosingEventHandler(ThreadServer_Closing);
            // Ticks begin only once the message loop runs, so polling starts as soon as the form
            // is shown, whether or not a listener exists.
            timer1.Enabled = true;
            // Tracks the user's own scrolling so that heartbeat refreshes can restore the same top
            // line.
            richTextBox1.VScroll += new EventHandler(richTextBox1_VScroll);
            richTextBox1.MouseUp += new MouseEventHandler(richTextBox1_MouseUp);
        }

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        /// <summary>
        /// Win32 message that returns the index of the first visible line of an edit control.
        /// </summary>
        private const int EM_GETFIRSTVISIBLELINE = 0xCE;
        /// <summary>
        /// Win32 message that scrolls an edit control; its lParam is the number of lines to move
        /// vertically.
        /// </summary>
        private const int EM_LINESCROLL = 0xB6;
        /// <summary>
        /// Last top line the user scrolled or clicked to; heartbeat refreshes scroll back to it.
        /// </summary>
        private int _richTextBox1TopLine = 0; // 维护控件状态
        /// <summary>
        /// Set while a heartbeat refresh changes the text and scroll position, so the VScroll and
        /// MouseUp handlers don't record that programmatic position as the user's.
        /// </summary>
        private bool _updatingRichTextBox1 = false; // 防止递归调用

        #region 窗体重建
        /// <summary>
        /// The static field is separate for each closed type, so there is one RoboCheck, one
        /// RoboConfig, one RoboState and one RoboUpgrade, each tracked on its own.
        /// </summary>
        public class GenericSingleton<T> where T : Form, new()    //限制泛型实例是窗体对象
        {
            static T t = null;     //定义对象实例
            //创建单例的函数
            //同一时刻只能有一个窗体对象实例
            public static T CreateInstrance()
            {
                // A window the user closed is disposed, so it is created again instead of being
                // reused.
                if (GenericSingleton<T>.t == null || GenericSingleton<T>.t.IsDisposed)
                {
                    GenericSingleton<T>.t = new T();
                }
                else
                {
                    // An existing live window is brought forward and restored from minimized
                    // rather than opened a second time.
                    GenericSingleton<T>.t.Activate();
                    GenericSingleton<T>.t.WindowState = FormWindowState.Normal;
                }
                return GenericSingleton<T>.t;
            }
        }

        /// <summary>
        /// Runs alongside ThreadServer_FormClosing, which the designer wires up; this one tears
        /// down the clients and the listener.
        /// </summary>
        private void ThreadServer_Closing(object sender, CancelEventArgs e)
        {
            if (myListener != null)
            {
                // Walks from the last index down, so each index v - 1 still points at an entry
                // even if RemoveUser shrinks the list as it goes.
                for (int v = AgvServer.CC.userList.Count; v > 0; v--)
                {
                    AgvServer.CC.RemoveUser(AgvServer.CC.userList[v - 1]);
                }
                // Stopping the listener makes the pending AcceptTcpClientAsync in the Connect
                // handler throw, which ends its loop.
                myListener.Stop();
            }
        }
        #endregion

        #region 更新控件值（节后）
        public void UpdatetoolStripText(string param1) { toolStripUserNum.Text = param1; }
        /// <summary>
        /// Only the first argument is shown; args are not applied to it. BeginInvoke lets worker
        /// threads and the timer queue the update on the UI thread, and it needs the window handle
        /// to exist.
        /// </summary>
        public void UpdatetoolStrip(string format, params object[] args)
        {
            MyInvoke myinvoke = new MyInvoke(UpdatetoolStripText);
            this.BeginInvoke(myinvoke, new object[] { format });
        }
        public void UpdatetoolTextBox(string param1) { richTextBox3.Text = param1; }
        public void UpdateTextBox(string format, params object[] args)
        {
            MyInvoke myinvoke = new MyInvoke(UpdatetoolTextBox);
            this.BeginInvoke(myinvoke, new object[] { format });
        }
        /// <summary>
        /// Each array element is cast to int and mapped to its name, one line per code. For
        /// example, [9, 66] gives "9 : Fault_BMS_COM\r\n66 : Warn_LowBattery\r\n". An empty array
        /// gives an empty string.
        /// </summary>
        public string UpdateErrorMes(JArray ErrorS)
        {
            string mes = "";
            foreach (var error in ErrorS)
            {
                int erroe = (int)error;
                mes = mes + erroe + " : " + Errors_YN(erroe) + "\r\n";
            }
            return mes;
        }
        /// <summary>
        /// Codes come in three ranges: 0 to 16 are faults, 32 to 49 are errors and 64 to 73 are
        /// warnings. Any other code, such as 20, maps to an empty name, so its line shows only the
        /// number.
        /// </summary>
        public string Errors_YN(int code)
        {
            switch (code)
            {
                case 0:
                    return $"Fault_CAN_COM";
                case 1:
                    return $"Fault_MotorL_COM";
                case 2:
                    return $"Fault_MotorR_COM";
                case 3:
                    return $"Fault_MotorU_COM";
                case 4:
                    return $"Fault_MotorT_COM";
                case 5:
                    return $"Fault_CameraNavi_COM";
                case 6:
                    return $"Fault_CameraGoods_COM";
                case 7:
                    return $"Fault_Avoiding_COM";
                case 8:
                    return $"Fault_IMU_COM";
                case 9:
                    return $"Fault_BMS_COM";
                case 10:
                    return $"Fault_FRAM";
                case 11:
                    return $"Fault_ETH";
                case 12:
                    return $"Fault_JACKING_RESET";
                case 13:
                    return $"Fault_Rotating_RESET";
                case 14:
                    return $"Fault_Memory";
                case 15:
                    return $"Fault_IMU";
                case 16:
                    return $"Fault_FRAM_Init";
                case 32:
                    return $"Error_MotorAll";
                case 33:
                    return $"Error_RCS_COM";
                case 34:
                    return $"Error_LimitUp";
                case 35:
                    return $"Error_Course";
                case 36:
                    return $"Error_LostNaviQR";
                case 37:
                    return $"Error_LostGoodsQR 无货架码";
                case 38:
                    return $"Error_WrongNaviQR";
                case 39:
                    return $"Error_AvoidingLong";
                case 40:
                    return $"Error_Strip";
                case 41:
                    return $"Error_BatteryRunsOut";
                case 42:
                    return $"Error_StopSwitch";
                case 43:
                    return $"Error_Charge";
                case 44:
                    return $"Error_Calibration_G";
                case 45:
                    return $"Error_Calibration_D";
                case 46:
                    return $"Error_JACKING";
                case 47:
                    return $"Error_ROTATING";
                case 48:
                    return $"Error_SPIN";
                case 49:
                    return $"Error_WrongTargetQR";
                case 64:
                    return $"Warn_Avoiding";
                case 65:
                    return $"Warn_WrongNaviQR";
                case 66:
                    return $"Warn_LowBattery";
                case 67:
                    return $"Warn_UndefinedCmd";
                case 68:
                    return $"Warn_ErrorCmd";
                case 69:
                    return $"Warn_InvalidCmd";
                case 70:
                    return $"Warn_TooMuchCmd";
                case 71:
                    return $"Warn_Calibration_G";
                case 72:
                    return $"Warn_Calibration_D";
                case 73:
                    return $"Warn_LostNaviQR";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Replaces the heartbeat text and keeps the top line the user scrolled to.
        /// </summary>
        public void UpdatetoolTextBox_HearBate(string param1)
        {
            // Raised before the Text assignment, because replacing the text and scrolling both
            // fire VScroll, which would otherwise overwrite the saved line.
            _updatingRichTextBox1 = true;
            try
            {
                // Read before the text changes, because the assignment moves the view.
                int currentTop = _richTextBox1TopLine;
                richTextBox1.Text = param1;
                // 强制调整视口位置
                SetRichTextBox1TopLine(currentTop);
            }
            finally
            {
                // Re-read from the control rather than kept as currentTop, because a shorter new
                // text can stop the scroll early. That smaller line is then the one restored next
                // time.
                _richTextBox1TopLine = SendMessage(
                    richTextBox1.Handle,
                    EM_GETFIRSTVISIBLELINE,
                    0, 0
                );
                _updatingRichTextBox1 = false;
            }
        }
        /// <summary>
        /// Hands heartbeat text to the scroll-preserving setter, queued on the UI thread.
        /// </summary>
        public void UpdateTextBox_HearBate(string format, params object[] args)
        {
            MyInvoke myinvoke = new MyInvoke(UpdatetoolTextBox_HearBate);
            this.BeginInvoke(myinvoke, new object[] { format });
        }
        public void UpdateTextBox_Error(string format, params object[] args)
        {
            MyInvoke myinvoke = new MyInvoke(UpdatetoolTextBox_Error);
            this.BeginInvoke(myinvoke, new object[] { format });
        }
        /// <summary>
        /// A direct setter, with no UI-thread marshalling of its own; callers go through
        /// UpdateTextBox_Error.
        /// </summary>
        public void UpdatetoolTextBox_Error(string param1) { richTextBox4.Text = param1; }
        public void UpdatetoolTextBox_Send(string param1) { richTextBox2.Text = param1; }
        public void UpdateTextBox_Send(string format, params object[] args)
        {
            MyInvoke myinvoke = new MyInvoke(UpdatetoolTextBox_Send);
            this.BeginInvoke(myinvoke, new object[] { format });
        }
        #endregion

        #region 修改端口连接，断开状态

        /// <summary>
        /// The handler is async void and loops for the listener's whole lifetime; each await
        /// returns control to the UI thread between accepted clients.
        /// </summary>
        private async void 开始监听ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Connect item goes off and Disconnect comes on, and the port editor is locked, so
            // the port can't change under a running listener.
            CC.ChangeState(ToolStripMenuItem_Connect, false, ToolStripMenuItem_Disconnect, true);
            modifyPortToolStripMenuItem.Enabled = false;
            // CC.port holds the value last accepted by toolStripTextBox1_TextChanged.
            myListener = new TcpListener(CC.localIP, CC.port);
            myListener.Start();
            if(CC.MyTextLanguage == "English")
            {
                toolStripCommunicationState.Text = $"Listening enabled on port {CC.port},  Current number of connected vehicles:";
            }
            else
            {
                toolStripCommunicationState.Text = $"端口:{CC.port} 正在监听  当前连接的车辆数:";
            }
            // Shows the current client count before any new client arrives.
            UpdatetoolStrip(Convert.ToString(CC.userList.Count));
            while (true)
            {
                try
                {
                    // Each client is accepted on the UI thread's context, so the list append and
                    // the count update run there too.
                    TcpClient newClient = await myListener.AcceptTcpClientAsync();
                    // The flag passed here is false on every accept path in this handler.
                    User UserClick = new User(newClient, false);
                    CC.userList.Add(UserClick);
                    UpdatetoolStrip(Convert.ToString(CC.userList.Count));
                }
                catch
                {
                    // Any failure ends the loop, including the one that Stop causes on the pending
                    // accept, so a later Connect creates a new listener and a new loop.
                    break;
                }
            }
        }

        /// <summary>
        /// Also called by the timer's reconnect cycle every 55 seconds while that cycle is enabled.
        /// </summary>
        private void 停止监听ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (myListener != null)
            {
                // Same back-to-front removal as in ThreadServer_Closing.
                for (int v = CC.userList.Count; v > 0; v--)
                {
                    CC.RemoveUser(CC.userList[v - 1]);
                }
                myListener.Stop();
            }
            if (CC.MyTextLanguage == "English")
            {
                toolStripCommunicationState.Text = $"Server Close！";
            }
            else
            {
                toolStripCommunicationState.Text = $"服务器已断开！";
            }
            UpdatetoolStrip(Convert.ToString(CC.userList.Count));
            // Restores the menu to its idle state so that Connect can be used again.
            CC.ChangeState(ToolStripMenuItem_Connect, true, ToolStripMenuItem_Disconnect, false);
            modifyPortToolStripMenuItem.Enabled = true;
        }
        #endregion

        #region 连接部分所有功能

        /// <summary>
        /// timer1每200ms刷新一次用户数量与报文显示(timer1间隔时间为200ms)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        DateTime UpdateTime = DateTime.Now;
        /// <summary>
        /// True while the reconnect cycle holds a listener that it started; it chooses between the
        /// 5-second start branch and the 55-second stop branch.
        /// </summary>
        bool UpdateFlag = false;
        /// <summary>
        /// Toggled by the reconnect menu item; when false, the timer skips the start/stop cycle
        /// entirely.
        /// </summary>
        bool chonglian = false;
        /// <summary>
        /// Runs on the UI thread every 200 ms. It drives the optional reconnect cycle, refreshes
        /// the client count, shows pending text for the filtered users, sends a short packet to
        /// idle ones and removes dead ones.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (chonglian)
            {
                // With the cycle on, the listener stays down about 5 seconds and then stays up
                // about 55 seconds, measured from UpdateTime each time.
                if (!UpdateFlag && DateTime.Now - UpdateTime > TimeSpan.FromSeconds(5))
                {
                    // A listener started by hand meanwhile is taken over, not started twice.
                    if (ToolStripMenuItem_Connect.Enabled) 开始监听ToolStripMenuItem_Click(this, EventArgs.Empty);
                    // Set even when Connect was disabled and nothing was started, so the 55-second
                    // stop still follows.
                    UpdateFlag = true;
                    UpdateTime = DateTime.Now;
                }
                else if (UpdateFlag && DateTime.Now - UpdateTime > TimeSpan.FromSeconds(55))
                {
                    停止监听ToolStripMenuItem_Click(this, EventArgs.Empty);
                    UpdateFlag = false;
                    UpdateTime = DateTime.Now;
                }
            }

            // Set directly, since the timer already runs on the UI thread.
            toolStripUserNum.Text = AgvServer.CC.userList.Count.ToString();
            try
            {
                // The loop indexes the list live, so a client added during the loop is handled in
                // the same pass. Any exception ends the whole pass through the catch below.
                for (int v = 0; v < AgvServer.CC.userList.Count; v++)
                {
                    // ALL, or no selection yet, shows every user. The three updates are exclusive
                    // in each tick, so a user with both a new message and a heartbeat shows the
                    // heartbeat one tick later.
                    if (comboBox1.Text == "ALL" || comboBox1.Text == "")
                    {
                        // Counted here and in the single-IP branch only, so users hidden by an IP
                        // filter are not counted or pinged.
                        CC.userList[v].LastReceive += 1;

                        if (CC.userList[v].updataflag)
                        {
                            UpdateTextBox(CC.userList[v].NewMsg);
                            CC.userList[v].updataflag = false;

                        }
                        else if (CC.userList[v].updateHearBrat)
                        {
                            UpdateTextBox_HearBate(CC.userList[v].NewHearBrat);
                            CC.userList[v].updateHearBrat = false;

                        }
                        else if (CC.userList[v].updateErrorMes)
                        {
                            UpdateTextBox_Error(CC.userList[v].NewErrorMes);
                            CC.userList[v].updateErrorMes = false;

                        }
                        // This direct clear runs before any error text queued just above, because
                        // BeginInvoke'd calls run after the handler returns. Queued error text
                        // therefore stays visible.
                        richTextBox4.Text = "";
                    }
                    else if (comboBox1.Text == CC.userList[v].ClientIP)
                    {
                        // Only the selected IP is shown. Its error box is rebuilt from the Errors
                        // array on every tick instead of waiting for a flag.
                        CC.userList[v].LastReceive += 1;

                        if (CC.userList[v].updataflag)
                        {
                            UpdateTextBox(CC.userList[v].NewMsg);
                            CC.userList[v].updataflag = false;

                        }
                        else if (CC.userList[v].updateHearBrat)
                        {
                            UpdateTextBox_HearBate(CC.userList[v].NewHearBrat);
                            CC.userList[v].updateHearBrat = false;

                        }
                        // Errors is converted through UpdateErrorMes, so the box lists codes with
                        // names instead of the raw NewErrorMes text.
                        richTextBox4.Text = UpdateErrorMes(CC.userList[v].Errors);
                    }

                    // A counter past 10 means 11 ticks, about 2.2 seconds at 200 ms, before the
                    // fixed three-byte packet goes out and the count restarts at 0.
                    if (CC.userList[v].LastReceive > 10)
                    {
                        byte[] SD = new byte[3] { 0, 1, 2 };
                        CC.SendUserClient(SD);
                        CC.userList[v].LastReceive = 0;
                    }
                }
                // The sent-message box follows a single shared flag, so it is not filtered by the
                // combo box.
                if (CC.UpdateSendMesFlat)
                {
                    UpdateTextBox_Send(CC.SendMsg);
                    CC.UpdateSendMesFlat = false;
                }
                // Removes at most one dead user per tick, then breaks so the loop never indexes a
                // shrunken list. Several dead users are cleared over several ticks.
                for (int v = 0; v < CC.userList.Count; v++)
                {
                    if (!CC.userList[v].Subsist)
                    {
                        CC.RemoveUser(CC.userList[v]);
                        break;
                    }
                }

            }
            catch
            {

            }
        }
        #endregion
        #region    切换界面中英文



        /// <summary>
        /// Init.json is read from the working directory; a missing file or a missing Language,
        /// JsonList or LogState key throws here.
        /// </summary>
        private void ThreadServer_Load(object sender, EventArgs e)
        {
            var Init = JObject.Parse(File.ReadAllText("Init.json"));
            CC.MyTextLanguage = Init["Language"].ToString();
            CC.JsonList = JArray.Parse(Init["JsonList"].ToString());
            // The two Log items are checked to match the saved state, so exactly one of them is
            // checked.
            CC.LogState = (bool)Init["LogState"];
            if (CC.LogState)
            {
                openToolStripMenuItem.Checked = true;
                closeToolStripMenuItem.Checked = false; ;
            }
            else
            {
                closeToolStripMenuItem.Checked = true;
                openToolStripMenuItem.Checked = false;
            }
            // Translation runs after the language and pairs are loaded, because both helpers read
            // CC.MyTextLanguage and CC.JsonList.
            UpdateMenuItem();
            GetControls1(this);
            // The three folders are created before ReadFileName walks them, because it lists their
            // contents.
            FileIsExist("Log");
            FileIsExist("Log/RX");
            FileIsExist("Log/TX");
            // Archives and prunes Log, then each subfolder found in it, such as Log/RX and Log/TX.
            ReadFileName("Log");
        }

        private void ThreadServer_FormClosing(object sender, FormClosingEventArgs e)
        {
            DeleteText();
        }

        private void DeleteText()
        {
            // FileInfo.Delete does nothing when the file is absent, so closing works whether or
            // not YW.txt was written.
            FileInfo theFileinfo = new FileInfo("YW.txt");
            theFileinfo.Delete();
        }

        #endregion
        #region 控件

        private void 测试ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = GenericSingleton<RoboCheck>.CreateInstrance();
            form.Show();
        }


        /// <summary>
        /// The list is rebuilt on every open, so it shows the clients connected at that moment.
        /// With Sorted set, ALL takes its place in sort order with the IPs.
        /// </summary>
        private void comboBox1_DropDown(object sender, EventArgs e)
        {
            comboBox1.Items.Clear();
            comboBox1.Items.Add("ALL");
            foreach (User clientone in CC.userList)
            {
                comboBox1.Items.Add(clientone.ClientIP);
            }
        }

        /// <summary>
        /// Unlike the singleton windows, each click opens a new RoboTask window.
        /// </summary>
        private void 任务链ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RoboTask roboTask = new RoboTask();
            roboTask.Show();
        }

        private void roboOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RoboMotion roboMotion = new RoboMotion();
            roboMotion.Show();
        }

        private void roboSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = GenericSingleton<RoboConfig>.CreateInstrance();
            form.Show();
        }

        private void agvStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = GenericSingleton<RoboState>.CreateInstrance();
            form.Show();
        }
        #endregion

        #region 窗体切换语言

        /// <summary>
        /// Each top-level item is matched against the English or Chinese side of every pair,
        /// according to the target language, and replaced by the other side. It stops at the first
        /// match, then translates the item's dropdown.
        /// </summary>
        private void UpdateMenuItem()
        {
            foreach (ToolStripMenuItem itemMain in menuStrip1.Items)
            {
                foreach (JToken token in CC.JsonList)
                {
                    if (CC.MyTextLanguage == "Chinese")
                    {
                        // Matching is exact on the current caption, so a caption that is absent
                        // from the pairs, or already in the target language, is left alone.
                        if (token["English"].ToString() == itemMain.Text)
                        {
                            itemMain.Text = token["Chinese"].ToString();
                            break;
                        }
                    }
                    else
                    {
                        if (token["Chinese"].ToString() == itemMain.Text)
                        {
                            itemMain.Text = token["English"].ToString();
                            break;
                        }
                    }
                }
                EnumerateMenu(itemMain);
            }
        }

        /// <summary>
        /// Only direct dropdown children are visited. Unlike the top level, the search does not
        /// stop at the first match.
        /// </summary>
        private void EnumerateMenu(ToolStripMenuItem item)
        {
            foreach (ToolStripMenuItem subItem in item.DropDownItems)
            {
                foreach (JToken token in CC.JsonList)
                {
                    if (CC.MyTextLanguage == "Chinese")
                    {
                        if (token["English"].ToString() == subItem.Text)
                        {
                            subItem.Text = token["Chinese"].ToString();
                        }
                    }
                    else
                    {
                        if (token["Chinese"].ToString() == subItem.Text)
                        {
                            subItem.Text = token["English"].ToString();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 中英文切换
        /// </summary>
        private void GetControls1(Control fatherControl)
        {
            // Children are translated before their parent. Only exact caption matches change, so
            // labels and boxes whose text is not in the pairs keep their text.
            Control.ControlCollection controlKey = fatherControl.Controls;
            foreach (Control c in controlKey)
            {
                if (c.Controls != null)
                {
                    GetControls1(c);
                }
                foreach (JToken token in CC.JsonList)
                {
                    if (CC.MyTextLanguage == "Chinese")
                    {
                        if (token["English"].ToString() == c.Text)
                        {
                            c.Text = token["Chinese"].ToString();
                        }
                    }
                    else
                    {
                        if (token["Chinese"].ToString() == c.Text)
                        {
                            c.Text = token["English"].ToString();
                        }
                    }
                }
            }
        }

        private void ToolStripMenuItem_Click_Chinese(object sender, EventArgs e)
        {
            // The language is set first, because both translation passes read it.
            CC.MyTextLanguage = "Chinese";
            UpdateMenuItem();
            GetControls1(this);
            // Overwrites the status line in the chosen language whatever the listener state is,
            // then saves the choice.
            toolStripCommunicationState.Text = $"Port:{CC.port} 正在监听  当前连接的车辆数:";
            SaveInit();
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CC.MyTextLanguage = "English";
            UpdateMenuItem();
            GetControls1(this);
            toolStripCommunicationState.Text = $"Listening enabled on port {CC.port},  Current number of connected vehicles:";
            SaveInit();
        }

        private void roboUpgradeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = GenericSingleton<RoboUpgrade>.CreateInstrance();
            form.Show();
        }
        #endregion

        #region Json读取

        
        /// <summary>
        /// Overwrites Init.json with the three keys that ThreadServer_Load reads, so a language or
        /// log change survives a restart.
        /// </summary>
        private void SaveInit()
        {
            JObject info = new JObject();
            info.Add("Language", CC.MyTextLanguage);
            info.Add("LogState", CC.LogState);
            info.Add("JsonList", CC.JsonList);
            File.WriteAllText("Init.json", info.ToString());
        }
        #endregion

        #region 按日记录日志
        /// <summary>
        /// For each folder, deleteFile runs first (zipping, then pruning) before descending into
        /// subfolders. The paths printed afterwards are what remains.
        /// </summary>
        private void ReadFileName(string path)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(path);
            
            deleteFile(path, -2);

            foreach (var directory in directoryInfo.GetDirectories())
            {
                string PathName = directory.FullName;
                Console.WriteLine(PathName);
                ReadFileName(PathName);
            }

            foreach (var file in directoryInfo.GetFiles())
            {
                Console.WriteLine(file.FullName);
            }
        }

        // 检查文件夹是否存在
        private void FileIsExist(string path)
        {
            // Directory.CreateDirectory also creates missing parents, so Log/RX works even before
            // Log exists.
            if (!Directory.Exists(path))//如果不存在就创建file文件夹
            {

                Directory.CreateDirectory(path); ;

            }
        }
        //删除指定日期文件
        private void deleteFile(string path, int day = -2)
        {
            // Zipping comes first, so day-old .log files are archived before the age check can
            // delete them.
            CreateZipFile(path);
            DirectoryInfo directoryInfo = new DirectoryInfo(path);
            FileInfo[] s = directoryInfo.GetFiles();
            foreach (FileInfo fileInfo in s)
            {
                // With day -2 and the time now 10:00, the cutoff is 10:00 two days ago. Older
                // files, zip archives included, are deleted.
                if (fileInfo.CreationTime < DateTime.Now.AddDays(day))
                {
                    fileInfo.Delete();
                }
            }
        }
        
        
        private void CreateZipFile(string filesPath)
        {
            DirectoryInfo NewDirectory = new DirectoryInfo(filesPath);
            FileInfo[] files = NewDirectory.GetFiles();
            DateTime aWeeksAgo;
            List<string> ReadNeedZip = new List<string>();
            DateTime today = DateTime.Now;
            // Round-tripping through the long date format drops the time of day, leaving today's
            // midnight.
            today = Convert.ToDateTime(today.ToString("D").ToString());
            // One second before midnight, so only files created on an earlier day pass the check
            // below.
            aWeeksAgo = today.AddSeconds(-1);

            foreach (FileInfo file in files)
            {
                if (aWeeksAgo >= file.CreationTime)//如果创建于今天之前，则打包
                {
                    // Takes the last three characters of the path, so only names ending in "log"
                    // qualify; other files stay unzipped.
                    string extension = file.ToString().Substring(file.ToString().Length - 3);
                    if (extension == "log")
                    {
                        ReadNeedZip.Add(filesPath + "/" + file.Name);
                    }
                }
            }
            // Without this check, an empty archive would be created on every start.
            if (ReadNeedZip.Count == 0)
            {
                return;
            }
            string ZipFileName;
            // The archive is named after yesterday, whatever day its files came from. File.Create
            // overwrites a same-named archive, so running twice on one day replaces the earlier
            // archive.
            ZipFileName = filesPath + "//" + DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") + ".zip";
            using (ZipOutputStream zipStream = new ZipOutputStream(File.Create(ZipFileName)))
            {


                zipStream.SetLevel(9); // 压缩级别 (0 = 不压缩, 9 = 最高压缩)
                byte[] buffer = new byte[4096];

                foreach (string file in ReadNeedZip)
                {
                    ZipEntry entry = new ZipEntry(Path.GetFileName(file));
                    entry.DateTime = DateTime.Now;
                    // Each file becomes one entry under its bare name, stamped with the current
                    // time rather than the file's own time.
                    zipStream.PutNextEntry(entry);

                    using (FileStream fs = File.OpenRead(file))
                    {
                        int bytesRead;
                        // Copies in 4096-byte chunks. The final read returns 0, and writing 0
                        // bytes adds nothing.
                        do
                        {
                            bytesRead = fs.Read(buffer, 0, buffer.Length);
                            zipStream.Write(buffer, 0, bytesRead);
                        }
                        while (bytesRead > 0);
                    }
                    // The source is deleted only after its bytes are written into the open
                    // archive.
                    File.Delete(file);
                }

                zipStream.Finish();
                zipStream.Close();
            }

        }

        /// <summary>
        /// Persists the choice immediately; the log writing itself reads CC.LogState.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openToolStripMenuItem.Checked = true;
            closeToolStripMenuItem.Checked = false;
            CC.LogState = true;
            SaveInit();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            closeToolStripMenuItem.Checked = true;
            openToolStripMenuItem.Checked = false;
            CC.LogState = false;
            SaveInit();
        }
        #endregion


        private void dataAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RoboData roboData = new RoboData();
            roboData.Show();
        }

        /// <summary>
        /// Fires on every keystroke. Text that is not a whole number from 0 to 65535, such as
        /// "70000", throws, shows the message and leaves CC.port at its previous value.
        /// </summary>
        private void toolStripTextBox1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int ss = Convert.ToUInt16(toolStripTextBox1.Text);
                CC.port = (ushort)ss;
            }
            catch
            {
                MessageBox.Show(CC.MyTextLanguage == "Chinese" ? "端口输入错误" : "Port input error");
            }
        }

        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {
        }

        

        /// <summary>
        /// Records where the user left the view, unless a heartbeat refresh is in progress.
        /// </summary>
        private void richTextBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (_updatingRichTextBox1) return;
            _richTextBox1TopLine = SendMessage(
                richTextBox1.Handle,
                EM_GETFIRSTVISIBLELINE,
                0, 0
            );
            Console.WriteLine("Top Line: " + _richTextBox1TopLine);
        }

        /// <summary>
        /// Catches scrolling done with the scrollbar or the wheel, which MouseUp alone would miss.
        /// </summary>
        private void richTextBox1_VScroll(object sender, EventArgs e)
        {
            if (_updatingRichTextBox1) return;
            _richTextBox1TopLine = SendMessage(
                richTextBox1.Handle,
                EM_GETFIRSTVISIBLELINE,
                0, 0
            );
            Console.WriteLine("Top Line: " + _richTextBox1TopLine);
        }

        // 精确设置可视区域顶部行
        private void SetRichTextBox1TopLine(int targetTopLine)
        {
            // Negative targets are treated as the first line.
            if (targetTopLine < 0) targetTopLine = 0;

            // 获取当前顶部行
            int currentTop = SendMessage(
                richTextBox1.Handle,
                EM_GETFIRSTVISIBLELINE,
                0, 0
            );

            // 计算需要滚动的行数
            int delta = targetTopLine - currentTop;
            // EM_LINESCROLL moves by a relative count, so the difference from the current top is
            // sent. For example, target 40 with current 0 scrolls down by 40, and the control
            // stops at its last line if the text is shorter.
            if (delta != 0)
            {
                SendMessage(
                    richTextBox1.Handle,
                    EM_LINESCROLL,
                    0, delta
                );
            }
        }
        /// <summary>
        /// Each click flips the reconnect cycle that timer1_Tick runs, and the caption switches
        /// between its two texts to match.
        /// </summary>
        private void fanfuchonglianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chonglian = !chonglian;
            if (chonglian)
            {
                fanfuchonglianToolStripMenuItem.Text = "反复重连：关";
            }
            else
            {
                fanfuchonglianToolStripMenuItem.Text = "反复重连：开";
            }
        }

        private void 高频率下发啊ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens another FormText window instead of reusing one.
            FormText formT = new FormText();
            formT.Show();
        }
    }

}

/*
 * Drives RoboDemo, RoboState, FormText and Program.Main through their own handlers, which Robo's
 * reflection helpers call by name. It checks captions, menus, log files, Init.json and what
 * reaches loopback robots. xUnit builds a fresh instance for each test, so the constructor gives
 * every test its own RoboDemo and a free port in CC.port. Dispose then closes that window, drops
 * the robots through Robo.Reset, restores port 51888 and writes back the Init.json text read when
 * the instance was made. Robots are loopback sockets from Robo.Raw, and CC.SendJson over a
 * Robo.Writer builds the frames they send. Robo.Until pumps messages while a test waits for the
 * server's threads to act.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AgvServer.Tests
{
    /// <summary>RoboDemo's own jobs, RoboState and FormText, driven through their handlers.</summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Read when the instance is made, before any test rewrites Init.json; Dispose writes this
        /// text back so settings a test saves don't carry into the next one.
        /// </summary>
        readonly string init = File.ReadAllText("Init.json");
        readonly RoboDemo demo = new RoboDemo();

        public MainWindowTests()
        {
            // Every test listens on its own port rather than the fixed 51888, so Listening() only
            // ever sees RoboDemo's listener for that test.
            CC.port = (ushort)FreePort();
        }

        public void Dispose()
        {
            demo.Close();
            demo.Dispose();
            // CC's fields are static and outlive this instance, so the user list, language, log
            // state and port are put back for the next test.
            Robo.Reset();
            CC.port = 51888;
            File.WriteAllText("Init.json", init);
        }

        static int FreePort()
        {
            // Robo.Listen binds port 0, so the system picks an unused port; it is read and then
            // released for RoboDemo to take.
            var listener = Robo.Listen();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// True only if something accepts on loopback at CC.port; a refused connect throws
        /// SocketException, which counts as not listening.
        /// </summary>
        static bool Listening()
        {
            try
            {
                new TcpClient().Connect(IPAddress.Loopback, CC.port);
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        static string ToolText(Form form, string item) => Robo.Get<ToolStripItem>(form, item).Text;

        [Fact]
        public void Start_applies_Init_json_creates_log_folders_and_zips_old_logs()
        {
            JObject settings = JObject.Parse(init);
            settings["Language"] = "Chinese";
            settings["LogState"] = false;
            File.WriteAllText("Init.json", settings.ToString());
            // Robo's static constructor, run when FreePort was called from the constructor, has
            // made Log/RX, so Log exists to delete; without it, showing the window must make
            // Log/TX again.
            Directory.Delete("Log", true);
            Directory.CreateDirectory("Log/RX");
            File.WriteAllText("Log/RX/old.log", "yesterday");
            // Both times are set back a day so the file counts as an old log: after the start it
            // must be gone, with a zip named by yesterday's date in its place, while new.log, made
            // today, stays.
            File.SetCreationTime("Log/RX/old.log", DateTime.Now.AddDays(-1));
            File.SetLastWriteTime("Log/RX/old.log", DateTime.Now.AddDays(-1));
            File.WriteAllText("Log/RX/new.log", "today");

            // Every assert below follows from showing the window: its start-up applies the
            // settings just written and tidies the log folders.
            demo.Show();
            Assert.Equal("Chinese", CC.MyTextLanguage);
            Assert.False(CC.LogState);
            Assert.True(Robo.Get<ToolStripMenuItem>(demo, "closeToolStripMenuItem").Checked);
            Assert.Equal("服务器", ToolText(demo, "ToolStripMenuItem_Server"));
            Assert.Equal("心跳包", Robo.Get<Label>(demo, "label1_HeatPack").Text);
            Assert.True(Directory.Exists("Log/TX"));
            Assert.False(File.Exists("Log/RX/old.log"));
            Assert.True(File.Exists("Log/RX/new.log"));
            Assert.True(File.Exists("Log/RX/" + DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") + ".zip"));
        }

        [Fact]
        public void Connect_counts_robots_and_Disconnect_drops_them_and_stops_listening()
        {
            demo.Show();
            // Starts RoboDemo listening on CC.port, the free port chosen in the constructor.
            Robo.Click(demo, "开始监听ToolStripMenuItem_Click");
            var robot = new TcpClient();
            robot.Connect(IPAddress.Loopback, CC.port);
            // The accept happens on the server's side, so the test waits, pumping messages, until
            // the user list and the status strip both count the one robot.
            Assert.True(Robo.Until(() => CC.userList.Count == 1 && ToolText(demo, "toolStripUserNum") == "1"));
            // The start item stays disabled while the listener runs.
            Assert.False(Robo.Get<ToolStripMenuItem>(demo, "ToolStripMenuItem_Connect").Enabled);

            Robo.Click(demo, "停止监听ToolStripMenuItem_Click");
            Assert.Empty(CC.userList);
            // A read of 0 bytes means the server closed its end, so stopping drops the connected
            // robot as well as the listener.
            Assert.Equal(0, robot.GetStream().Read(new byte[1], 0, 1));
            Assert.False(Listening());
        }

        [Fact]
        public void Port_box_takes_a_number_and_refuses_other_text()
        {
            var box = Robo.Get<ToolStripTextBox>(demo, "toolStripTextBox1");
            // Setting Text runs the box's change handler even though the form was never shown.
            box.Text = "52000";
            Assert.Equal(52000, CC.port);
            // Non-numeric text shows exactly one message box; Dismissing closes it so the call
            // returns, and CC.port keeps 52000.
            Assert.Equal(1, Robo.Dismissing(() => box.Text = "port"));
            Assert.Equal(52000, CC.port);
        }

        [Fact]
        public void Boxes_show_heartbeats_sends_replies_and_errors_of_the_filtered_robot()
        {
            demo.Show();
            var (a, robotA) = Robo.Raw("127.0.0.2");
            var (b, robotB) = Robo.Raw("127.0.0.3");
            User writerA = Robo.Writer(robotA), writerB = Robo.Writer(robotB);
            // In order, the boxes show heartbeats received, orders sent, replies received and
            // error codes.
            RichTextBox heartbeat = demo.richTextBox1, send = demo.richTextBox2, ack = demo.richTextBox3, errors = demo.richTextBox4;

            // CMD_LiftDone from robot A lands in the reply box; the box holds indented JSON, hence
            // the space after the colon.
            CC.SendJson(@"{""jobID"":""7""}", CmdType.CMD_LiftDone, writerA);
            Assert.True(Robo.Until(() => ack.Text.Contains(@"""jobID"": ""7""")));
            CC.SendJson(Robo.Heartbeat("AGV-A", 1, 1, 37), CmdType.CMD_Heartbeat, writerA);
            Assert.True(Robo.Until(() => heartbeat.Text.Contains("AGV-A")));
            // An order the server sends to A appears in the send box.
            CarOrder.LiftOrder(a, 1, 1);
            Assert.True(Robo.Until(() => send.Text.Contains(@"""jackState"": 1")));

            Robo.Click(demo, "comboBox1_DropDown");
            Robo.Get<ComboBox>(demo, "comboBox1").SelectedItem = "127.0.0.2";
            CC.SendJson(Robo.Heartbeat("AGV-B", 2, 2, 66), CmdType.CMD_Heartbeat, writerB);
            // B's heartbeat is still parsed into its User; only the display is filtered, which the
            // next asserts check with AGV-A2 shown and AGV-B absent.
            Assert.True(Robo.Until(() => b.deviceSN == "AGV-B"));
            CC.SendJson(Robo.Heartbeat("AGV-A2", 1, 1, 37), CmdType.CMD_Heartbeat, writerA);
            Assert.True(Robo.Until(() => heartbeat.Text.Contains("AGV-A2")));
            Assert.DoesNotContain("AGV-B", heartbeat.Text);
            // The box ends with just the one line for code 37, with its name and Chinese text; B's
            // error 66 never shows.
            Assert.True(Robo.Until(() => errors.Text == "37 : Error_LostGoodsQR 无货架码\r\n"));
        }

        [Fact]
        public void Log_close_stops_RX_logging_and_saves_Init_json()
        {
            demo.Show();
            var (server, robot) = Robo.Raw();
            User writer = Robo.Writer(robot);
            // Turns RX logging off and saves that choice in Init.json.
            Robo.Click(demo, "closeToolStripMenuItem_Click");
            Assert.False((bool)JObject.Parse(File.ReadAllText("Init.json"))["LogState"]);
            foreach (string log in Directory.GetFiles("Log/RX", "*_127.0.0.1.log")) File.Delete(log);
            CC.SendJson(Robo.Heartbeat("OFF", 1, 1), CmdType.CMD_Heartbeat, writer);
            Assert.True(Robo.Until(() => server.deviceSN == "OFF"));
            // The heartbeat was parsed, yet no log file appears while logging is off.
            Assert.Empty(Directory.GetFiles("Log/RX", "*_127.0.0.1.log"));

            Robo.Click(demo, "openToolStripMenuItem_Click");
            Assert.True((bool)JObject.Parse(File.ReadAllText("Init.json"))["LogState"]);
            CC.SendJson(Robo.Heartbeat("ON", 1, 1), CmdType.CMD_Heartbeat, writer);
            Assert.True(Robo.Until(() => server.deviceSN == "ON"));
            // Single also checks that exactly one RX log was written for this IP.
            Assert.Contains("\"ON\"", File.ReadAllText(Directory.GetFiles("Log/RX", "*_127.0.0.1.log").Single()));
        }

        [Fact]
        public void Language_menu_turns_captions_Chinese_and_back_and_saves_Init_json()
        {
            demo.Show();
            Robo.Click(demo, "ToolStripMenuItem_Click_Chinese");
            Assert.Equal("服务器", ToolText(demo, "ToolStripMenuItem_Server"));
            Assert.Equal("开始监听", ToolText(demo, "ToolStripMenuItem_Connect"));
            Assert.Equal("Chinese", (string)JObject.Parse(File.ReadAllText("Init.json"))["Language"]);
            // Windows made after the switch also come up in Chinese, so the choice holds beyond
            // RoboDemo.
            using (var task = new RoboTask()) Assert.Equal("开始", Robo.Get<Button>(task, "button_Start").Text);
            using (var check = new RoboCheck()) Assert.Equal("遥控", Robo.Get<Button>(check, "button4").Text);

            Robo.Click(demo, "englishToolStripMenuItem_Click");
            Assert.Equal("Server", ToolText(demo, "ToolStripMenuItem_Server"));
            Assert.Equal("Send", Robo.Get<Label>(demo, "label_Send").Text);
        }

        [Fact]
        public void RoboState_shows_one_row_per_robot()
        {
            var (a, robotA) = Robo.Raw("127.0.0.2");
            var (b, robotB) = Robo.Raw("127.0.0.3");
            // Only B sends a heartbeat; A stays connected without one and still gets a row, the
            // first of the two.
            CC.SendJson(Robo.Heartbeat("AGV-B", 12, 30), CmdType.CMD_Heartbeat, Robo.Writer(robotB));
            Assert.True(Robo.Until(() => b.updateHearBrat));
            using (var state = new RoboState())
            {
                state.Show();
                var rows = Robo.Get<DataGridView>(state, "dataGridView1").Rows;
                Assert.Equal(2, rows.Count);
                // The cells checked are IP, serial, state 3, power 77 and position. Heartbeat(...,
                // 12, 30) sends dmCode 0 and dmCodeLast 30*10^7+12*10 = 300000120, and the
                // expected 3000012 equals 30*100000+12.
                Assert.Equal(new object[] { "127.0.0.3", "AGV-B", "3", "77", "3000012" }, rows[1].Cells.Cast<DataGridViewCell>().Take(5).Select(c => c.Value));
            }
        }

        [Fact]
        public void Repeat_reconnect_starts_the_listener_after_5_s_and_stops_it_after_55_s()
        {
            demo.Show();
            // The timer is stopped, so the only ticks are the ones called below, each after
            // UpdateTime has been set back by hand.
            Robo.Get<System.Windows.Forms.Timer>(demo, "timer1").Enabled = false;
            Robo.Click(demo, "fanfuchonglianToolStripMenuItem_Click");
            // The second round is connected by hand during the pause: the cycle takes that listener and stops it after 55 s.
            foreach (bool byHand in new[] { false, true })
            {
                if (byHand) Robo.Click(demo, "开始监听ToolStripMenuItem_Click");
                // 4 s is under the 5 s pause, so the cycle has not started a listener yet. At 6 s
                // it has started one, and at 56 s, past 55, it has stopped it.
                Robo.Set(demo, "UpdateTime", DateTime.Now.AddSeconds(-4));
                Robo.Click(demo, "timer1_Tick");
                Assert.Equal(byHand, Listening());
                Robo.Set(demo, "UpdateTime", DateTime.Now.AddSeconds(-6));
                Robo.Click(demo, "timer1_Tick");
                Assert.True(Listening());
                Robo.Set(demo, "UpdateTime", DateTime.Now.AddSeconds(-56));
                Robo.Click(demo, "timer1_Tick");
                Assert.False(Listening());
            }
        }

        [Fact]
        public void FormText_Start_sends_a_lift_order_to_every_robot_until_Stop()
        {
            var (a, robotA) = Robo.Raw("127.0.0.2");
            var (b, robotB) = Robo.Raw("127.0.0.3");
            using (var form = new FormText())
            {
                // Start enables FormText's 100 ms timer; nothing pumps messages here, so only the
                // tick called below runs.
                Robo.Click(form, "button1_Click");
                var timer = Robo.Get<System.Windows.Forms.Timer>(form, "timer1");
                Assert.True(timer.Enabled);
                Assert.Equal(100, timer.Interval);
                Robo.Click(form, "timer1_Tick");
                foreach (TcpClient robot in new[] { robotA, robotB })
                {
                    // ReadFrame checks the CE A1 CE A1 start and fails after the 5 s receive
                    // timeout if no frame came, so each robot must get its own lift order with
                    // jackState 0.
                    var lift = Robo.ReadFrame(robot);
                    Assert.Equal(CmdType.CMD_Lift, lift.cmd);
                    Assert.Equal(0, (int)lift.json["jackState"]);
                }
                Robo.Click(form, "button2_Click");
                Assert.False(timer.Enabled);
            }
        }

        [Fact]
        public void Exception_on_the_UI_thread_lands_in_ErrorMainThread_log()
        {
            File.Delete("Log/ErrorMainThread.log");
            Exception error = null;
            // Program.Main runs on its own thread with its own message loop; any exception it
            // throws is kept for the assert instead of being lost on that thread.
            var main = new Thread(() => { try { Robo.Call(typeof(Program), "Main"); } catch (Exception e) { error = e; } });
            main.Start();
            // Waits until Main's RoboDemo, not the test's own, is open with a handle, so
            // BeginInvoke can reach its thread.
            Robo.Until(() => Application.OpenForms.OfType<RoboDemo>().Any(f => f != demo && f.IsHandleCreated));
            Assert.Null(error);
            RoboDemo program = Application.OpenForms.OfType<RoboDemo>().First(f => f != demo);
            // What the message loop does with an exception that a handler throws.
            program.BeginInvoke(new Action(() => Application.OnThreadException(new InvalidOperationException("thrown on the UI thread"))));
            // OnThreadException raises Application.ThreadException on the form's thread; the log
            // file appearing shows the program's handler writes it.
            Assert.True(Robo.Until(() => File.Exists("Log/ErrorMainThread.log")));
            program.BeginInvoke(new Action(program.Close));
            // Closing Main's window ends its message loop so Main returns; the join allows 5 s.
            Assert.True(main.Join(5000));
            Assert.Contains("thrown on the UI thread", File.ReadAllText("Log/ErrorMainThread.log"));
        }
    }
}

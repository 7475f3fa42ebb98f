using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AgvServer.Tests
{
    /// <summary>
    /// Loopback robots for the tests: the server end is always a User, as RoboDemo makes it on
    /// accept; the robot end is a User too, or a raw socket where every frame it gets is read.
    /// </summary>
    static class Robo
    {
        static Robo()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Directory.CreateDirectory("Log/RX");
            Directory.CreateDirectory("Log/TX");
        }

        public static TcpListener Listen()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            return listener;
        }

        public static TcpClient Connect(TcpListener listener, string ownIp = "127.0.0.1")
        {
            var client = new TcpClient(new IPEndPoint(IPAddress.Parse(ownIp), 0));
            client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
            return client;
        }

        /// <summary>A server-side User in CC.userList and the raw robot socket at its other end.</summary>
        public static (User server, TcpClient robot) Raw(string ownIp = "127.0.0.1")
        {
            var listener = Listen();
            TcpClient robot = Connect(listener, ownIp);
            var server = new User(listener.AcceptTcpClient(), false);
            listener.Stop();
            CC.userList.Add(server);
            robot.ReceiveTimeout = 5000;
            return (server, robot);
        }

        /// <summary>A server-side User in CC.userList and a robot-side User at its other end.</summary>
        public static (User server, User robot) Pair()
        {
            var (server, raw) = Raw();
            return (server, new User(raw, false));
        }

        /// <summary>A User that only writes to the robot's socket, so CC.SendJson frames what the robot sends.</summary>
        public static User Writer(TcpClient robot)
        {
            var user = new User();
            typeof(User).GetProperty("bw").SetValue(user, new BinaryWriter(robot.GetStream()));
            return user;
        }

        public static string Heartbeat(string deviceSN, int x, int y, params int[] errors)
        {
            long dmCode = y * 10L * 1000000 + x * 10;
            return new JObject
            {
                ["deviceSN"] = deviceSN,
                ["status"] = new JObject
                {
                    ["dmCode"] = 0, ["dmCodeLast"] = dmCode, ["errors"] = new JArray(errors), ["agvDirection"] = 134, ["power"] = 77,
                    ["jackState"] = 1, ["jackHeight"] = 1, ["loadAngle"] = 271, ["state"] = 3, ["goodsCode"] = 5
                }
            }.ToString();
        }

        /// <summary>A robot's FC frame: target 0x03, source 0x01, the command, data, CarOrder.CRC16.</summary>
        public static void Fc(TcpClient robot, byte cmd, params byte[] data)
        {
            var frame = new List<byte> { 0xFC, 0x00, (byte)(8 + data.Length), 0x03, 0x01, cmd };
            frame.AddRange(data);
            UInt16 crc = CarOrder.CRC16(frame);
            frame.Add((byte)(crc >> 8));
            frame.Add((byte)crc);
            robot.GetStream().Write(frame.ToArray(), 0, frame.Count);
        }

        public static (int cmd, JObject json) ReadFrame(TcpClient robot)
        {
            byte[] header = ReadBytes(robot, 32);
            Assert.Equal(new byte[] { 0xCE, 0xA1, 0xCE, 0xA1 }, header.Take(4));
            int length = header[4] << 24 | header[5] << 16 | header[6] << 8 | header[7];
            string text = Encoding.UTF8.GetString(ReadBytes(robot, length));
            return (header[10] << 8 | header[11], text == "" ? new JObject() : JObject.Parse(text));
        }

        public static byte[] ReadBytes(TcpClient robot, int count)
        {
            byte[] data = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = robot.GetStream().Read(data, read, count - read);
                if (n == 0) throw new EndOfStreamException();
                read += n;
            }
            return data;
        }

        public static bool NothingToRead(TcpClient robot)
        {
            Until(() => false, 300);
            return robot.Available == 0;
        }

        /// <summary>Pumps the UI thread's messages until the condition holds or the time is up.</summary>
        public static bool Until(Func<bool> condition, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }

        public static object Call(object target, string method, params object[] args)
        {
            var flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            Type type = target as Type ?? target.GetType();
            return type.GetMethod(method, flags).Invoke(target is Type ? null : target, args);
        }

        /// <summary>Runs a handler of the form: (sender, EventArgs.Empty).</summary>
        public static void Click(Form form, string handler) => Call(form, handler, form, EventArgs.Empty);

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        /// <summary>Makes the window with its timer1 stopped: the test ticks it itself.</summary>
        public static T Open<T>() where T : Form, new()
        {
            var form = new T();
            Get<Timer>(form, "timer1").Enabled = false;
            return form;
        }

        /// <summary>Chooses the robot in a window's comboBox1 as a user does: open the list, pick the IP.</summary>
        public static void Choose(Form form, string ip = "127.0.0.1")
        {
            Click(form, "comboBox1_DropDown");
            Get<ComboBox>(form, "comboBox1").SelectedItem = ip;
        }

        /// <summary>Runs the action and closes every message box it shows; returns how many there were.</summary>
        public static int Dismissing(Action action)
        {
            int shown = 0;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    shown++;
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        /// <summary>Drops every robot the test left in CC.userList.</summary>
        public static void Reset()
        {
            foreach (User user in CC.userList.ToList()) CC.RemoveUser(user);
            CC.AgvUpdateList.Clear();
            CC.AgvUpdateListMes.Clear();
            CC.MyTextLanguage = "English";
            CC.LogState = true;
        }
    }
}

/*
 * Checks the server's wire side: CC.SendJson framing against CarOrder's packets, heartbeat parsing
 * and the register-sync reply between two User ends, the CRC and IP helpers, the keepalive write
 * to every user, and captions read from Language.json. Robo supplies the robots, and Dispose drops
 * them again through Robo.Reset after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AgvServer.Tests
{
    public class ProtocolTests : IDisposable
    {
        public void Dispose() => Robo.Reset();

        [Fact]
        public void SendJson_puts_EntryBootLoad_packet_on_the_wire()
        {
            var (server, robot) = Robo.Raw();
            CC.SendJson(@"{""string"":""""}", 0x00F7, server);
            // 45 bytes are the 32-byte header plus the 13-byte body {"string":""}; EntryBootLoad
            // must then put the very same bytes on the wire.
            byte[] framed = Robo.ReadBytes(robot, 45);
            CarOrder.EntryBootLoad(server);
            Assert.Equal(Robo.ReadBytes(robot, 45), framed);
            // The send is also logged in Log/TX under the robot's IP.
            Assert.Contains("发送Bootload", File.ReadAllText("Log/TX/127.0.0.1.log"));
        }

        [Fact]
        public void Heartbeat_is_parsed_and_register_sync_answered()
        {
            // Pair puts a User at the robot end too, so CC.SendJson builds what the robot sends
            // and the server's replies are parsed as they would be on the server.
            var (server, robot) = Robo.Pair();
            foreach (string log in Directory.GetFiles("Log/RX", "*_127.0.0.1.log")) File.Delete(log);
            CC.SendJson(Robo.Heartbeat("AGV-07", 12, 30, 37), CmdType.CMD_Heartbeat, robot);
            Assert.True(Robo.Until(() => server.updateHearBrat));
            // With dmCode 0 and dmCodeLast 300000120, the position is 30*100000+12 and
            // IsReadDmCode stays false; the sent agvDirection 134 and loadAngle 271 read as 90 and
            // 270, the nearest multiples of 90.
            Assert.Equal(3000012u, server.Position);
            Assert.False(server.IsReadDmCode);
            Assert.Equal(3u, server.State);
            Assert.Equal(77u, server.Power);
            Assert.Equal(90u, server.agvDirection);
            Assert.Equal(270u, server.LoadAngle);
            Assert.Equal(new JArray(37), server.Errors);
            // This IP's RX logs were deleted first, so any file here was written by this
            // heartbeat.
            Assert.NotEmpty(Directory.GetFiles("Log/RX", "*_127.0.0.1.log"));

            // A stray 0xFC that starts no firmware frame, or one whose length is too short, loses no frame after it.
            foreach (byte[] noise in new[] { new byte[] { 0xFC, 0x05 }, new byte[] { 0xFC, 0x00, 0x02 } })
            {
                robot.bw.Write(noise);
                CC.SendJson(Robo.Heartbeat("AGV-0" + noise.Length, 12, 30), CmdType.CMD_Heartbeat, robot);
                Assert.True(Robo.Until(() => server.deviceSN == "AGV-0" + noise.Length));
            }

            CC.SendJson("{}", CmdType.CMD_Register_Sync, robot);
            // The robot-side User records the command of the server's reply.
            Assert.True(Robo.Until(() => robot.ReplyCmd == CmdType.CMD_Register_Sync_Done));
        }

        [Fact]
        public void Crc16_and_AnalysisIP_read_as_the_robot_writes()
        {
            // The frame's last two bytes are its CRC over the first six, high byte first, so CRC16
            // of those six must give 0x0A22.
            Assert.Equal(0x0A22, CC.CRC16(new List<byte> { 0xFC, 0x00, 0x08, 0x01, 0x03, 0x05, 0x0A, 0x22 }, 6));
            // 1677830336 is 0x6401A8C0; read from the low byte up, that is 192, 168, 1, 100.
            Assert.Equal("192.168.1.100", CC.AnalysisIP("1677830336"));
        }

        [Fact]
        public void Keepalive_marks_a_user_whose_stream_is_closed()
        {
            var live = new MemoryStream();
            var closed = new MemoryStream();
            User alive = new User(), dead = new User();
            typeof(User).GetProperty("bw").SetValue(alive, new BinaryWriter(live));
            typeof(User).GetProperty("bw").SetValue(dead, new BinaryWriter(closed));
            // Closed after its writer is made, so writing through it fails: SendUserClient must
            // mark that user as not subsisting while the live one keeps Subsist and gets the
            // bytes.
            closed.Close();
            CC.userList.AddRange(new[] { alive, dead });
            try
            {
                CC.SendUserClient(new byte[] { 0, 1, 2 });
            }
            finally
            {
                // Cleared in finally so Robo.Reset in Dispose never meets these Users, which have
                // no sockets.
                CC.userList.Clear();
            }
            Assert.True(alive.Subsist);
            Assert.Equal(new byte[] { 0, 1, 2 }, live.ToArray());
            Assert.False(dead.Subsist);
        }

        [Fact]
        public void MultiLanguage_sets_captions_from_Language_json()
        {
            CC.MyTextLanguage = "Chinese";
            using (var form = new RoboMotion())
            {
                Assert.Equal("小车指令", form.Text);
                Assert.Equal("发送", Robo.Get<Button>(form, "button_Send").Text);
            }
            // With Language.json moved away, the window still opens with its English captions;
            // finally puts the file back for later tests.
            File.Move("Language.json", "Language.json.bak");
            try
            {
                using (var form = new RoboMotion()) Assert.Equal("Send", Robo.Get<Button>(form, "button_Send").Text);
            }
            finally
            {
                File.Move("Language.json.bak", "Language.json");
            }
        }
    }
}

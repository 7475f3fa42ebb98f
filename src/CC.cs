/*
 * Keeps static state shared across the server: the connected robot list, listen settings,
 * language, log switch, firmware-download lists and the last sent JSON. It also provides the
 * routines that write to a robot's bw stream. SendJson wraps JSON in a 32-byte header carrying its
 * length, command and two CRC16_CCITT checksums. SendUserClient writes one buffer to every robot,
 * and RemoveUser closes and drops one. CutOutBuffBin splits a firmware image into BinBlockSize
 * pieces chosen by the robot's IndexBinNum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace AgvServer
{
    /// <summary>
    /// Shared state of the server (robots, port, language, log switch, downloads) and the helpers
    /// that frame and send data to a robot.
    /// </summary>
    class CC
    {
        public static List<User> userList = new List<User>();
        public static int msgSeq = 0;
        public static ushort port = 51888;
        public static IPAddress localIP = IPAddress.Any;
        public static string MyTextLanguage = "English";
        public static bool LogState = true;
        public static JArray JsonList = new JArray();

        //升级
        public static List<AgvUpdateMes> AgvUpdateList = new List<AgvUpdateMes>();
        public static List<string> AgvUpdateListMes = new List<string>();
        /// <summary>
        /// Bytes in one firmware download block; the last block of a file may be shorter.
        /// </summary>
        public const int BinBlockSize = 1024;

        //主界面发送框
        public static string SendMsg = "";
        public static bool UpdateSendMesFlat = false;

        /// <summary>
        /// 发送Json帧：32字节帧头 + Json
        /// </summary>
        public static void SendJson(string json, UInt16 cmd, User agv)
        {
            // The length written into the header is the encoded byte count, not the character
            // count, so it matches what follows byte 32.
            byte[] body = Encoding.Default.GetBytes(json);
            byte[] data = new byte[32 + body.Length];
            data[0] = 0xCE;
            data[1] = 0xA1;
            data[2] = 0xCE;
            data[3] = 0xA1;
            // Body length is stored big-endian across bytes 4-7; a 300-byte body gives 00 00 01
            // 2C.
            data[4] = (byte)(body.Length >> 24);
            data[5] = (byte)(body.Length >> 16);
            data[6] = (byte)(body.Length >> 8);
            data[7] = (byte)body.Length;
            data[8] = 0x01;
            data[10] = (byte)(cmd >> 8);
            data[11] = (byte)cmd;
            data[23] = 0x01;
            UInt16 crc = CRC16_CCITT(body, body.Length);
            data[28] = (byte)(crc >> 8);
            data[29] = (byte)crc;
            // This must come after bytes 28-29 are filled, because the header checksum covers
            // bytes 0-29 and so includes the body checksum.
            crc = CRC16_CCITT(data, 30);
            data[30] = (byte)(crc >> 8);
            data[31] = (byte)crc;
            body.CopyTo(data, 32);
            agv.bw.Write(data);
            agv.bw.Flush();
            // SendMsg, the flag and the log are updated only after the write succeeds; if Write or
            // Flush throws, none of them change.
            SendMsg = json;
            UpdateSendMesFlat = true;
            Log.WriteLog_Lock("Log/TX/" + agv.ClientIP + ".log", json);
        }

        public static void SendBinData(User agv, byte[] data)
        {
            agv.bw.Write(data);
            agv.bw.Flush();
        }

        /// <summary>
        /// 心跳保活：发给所有小车，发送失败的小车标记为断开
        /// </summary>
        public static void SendUserClient(byte[] data)
        {
            foreach (User user in userList)
            {
                try
                {
                    user.bw.Write(data);
                    user.bw.Flush();
                }
                catch
                {
                    // A failed robot is only marked and stays in userList; it leaves the list only
                    // through RemoveUser.
                    user.Subsist = false;
                }
            }
        }

        public static void RemoveUser(User user)
        {
            user.Close();
            userList.Remove(user);
        }

        public static void ChangeState(ToolStripMenuItem a, bool aEnabled, ToolStripMenuItem b, bool bEnabled)
        {
            a.Enabled = aEnabled;
            b.Enabled = bEnabled;
        }

        /// <summary>
        /// CRC16校验（多项式0x8005，初值0xFFFF），只算前n个字节
        /// </summary>
        public static UInt16 CRC16(List<byte> list, UInt16 n)
        {
            return CarOrder.CRC16(list.GetRange(0, n));
        }

        /// <summary>
        /// CRC16-CCITT（Kermit：多项式0x1021反转为0x8408，初值0），只算前n个字节
        /// </summary>
        public static UInt16 CRC16_CCITT(byte[] data, int n)
        {
            // The initial value is 0 and bits are shifted right, so n = 0 returns 0 and the single
            // byte 0x01 gives 0x1189.
            UInt16 crc = 0;
            for (int i = 0; i < n; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    if ((crc & 0x0001) == 0x0001)
                        crc = (UInt16)((crc >> 1) ^ 0x8408);
                    else
                        crc >>= 1;
                }
            }
            return crc;
        }

        /// <summary>
        /// 小车发来的32位IP数值转为点分格式，第一段在最低字节："1677830336" -> "192.168.1.100"
        /// </summary>
        public static string AnalysisIP(string ip)
        {
            // A non-numeric string makes Convert throw, and a value above 0xFFFFFFFF makes the
            // IPAddress constructor throw.
            return new IPAddress(Convert.ToInt64(ip)).ToString();
        }

        /// <summary>
        /// 取出第agv.IndexBinNum块升级数据
        /// </summary>
        public static byte[] CutOutBuffBin(User agv, byte[] buff)
        {
            // For a 2500-byte image, block 2 is bytes 2048-2499 (452 bytes). Any index past the
            // end yields an empty array.
            return buff.Skip(agv.IndexBinNum * BinBlockSize).Take(BinBlockSize).ToArray();
        }
    }
}

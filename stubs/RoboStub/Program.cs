// RoboStub: a plain stand-in for the AGV robot's firmware, a device these machines lack. It is not
// the robot's code: it is written from what AgvServer sends and parses, so that every window can be
// run here. It connects to the server, registers, sends heartbeats and one error message, answers
// orders, configuration reads and writes and test-mode commands, and takes a firmware download.
// Usage: RoboStub [server-ip] [port] [own-ip] [deviceSN] [x] [y]
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;

string serverIp = args.Length > 0 ? args[0] : "127.0.0.1";
int port = args.Length > 1 ? int.Parse(args[1]) : 51888;
string ownIp = args.Length > 2 ? args[2] : "127.0.0.1";
string sn = args.Length > 3 ? args[3] : "AGV-01";
var robot = new Robot { X = args.Length > 4 ? uint.Parse(args[4]) : 10, Y = args.Length > 5 ? uint.Parse(args[5]) : 10 };
byte[] ipBytes = IPAddress.Parse(ownIp).GetAddressBytes();
uint ipNumber = (uint)(ipBytes[0] | ipBytes[1] << 8 | ipBytes[2] << 16 | ipBytes[3] << 24);
robot.UsedTime = new JsonObject { ["usedTime"] = 1234, ["version"] = "V1.0.0", ["buildDate"] = "Dec 13 2026", ["buildTime"] = "12:00:00" };
robot.Network = new JsonObject { ["ip"] = ipNumber, ["netmask"] = 16777215u, ["gateway"] = ipNumber, ["dhcpEnable"] = 0, ["remoteIpNum"] = 1,
    ["remoteMessage"] = new JsonArray(new JsonObject { ["remoteIp"] = ipNumber, ["remotePort"] = port }) };
robot.Admin = new JsonObject { ["user"] = "admin", ["level"] = 1 };
robot.Model = new JsonObject { ["wheelDiameter"] = 150.0, ["wheelDis"] = 500.0, ["agvWidth"] = 800.0, ["wheelRatio"] = 1.0, ["rotateRatio"] = 1.0,
    ["liftRatio"] = 1.0, ["wormRatio"] = 30.0, ["mtrEncoder_1"] = 4096, ["mtrEncoder_2"] = 4096, ["mtrEncoder_3"] = 4096, ["mtrEncoder_4"] = 4096,
    ["naviOffset"] = 0.0, ["centralR"] = 0.0 };
robot.Control = new JsonObject { ["carNum"] = 1, ["reserved_1"] = 0, ["lowPowerPrd"] = 20, ["dmLength"] = 1000.0, ["goodWidth"] = 0.0,
    ["liftDistance"] = 0.0, ["noLoadSpd"] = 1.5, ["loadSpd"] = 1.0, ["accelDis"] = 300.0, ["decelDis"] = 300.0, ["carSpinPrd"] = 1.0,
    ["carSpinPrdLoad"] = 0.5, ["avoidDis"] = 500.0, ["avoidStopPrd"] = 3, ["avoidSence"] = 1 };

bool boot = false;
while (true)
{
    TcpClient client = new TcpClient(new IPEndPoint(IPAddress.Parse(ownIp), 0));
    try
    {
        client.Connect(serverIp, port);
    }
    catch (SocketException e)
    {
        Console.WriteLine("connect " + serverIp + ":" + port + " failed: " + e.Message);
        client.Close();
        Thread.Sleep(2000);
        continue;
    }
    Console.WriteLine((boot ? "bootloader " : "robot ") + sn + " connected from " + ownIp);
    var link = new Link(client.GetStream());
    try
    {
        boot = boot ? Bootloader(link) : Run(link);
    }
    catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is EndOfStreamException)
    {
        Console.WriteLine("connection lost: " + e.Message);
        boot = false;
    }
    client.Close();
    Thread.Sleep(500);
}

// Normal mode; returns true when the server asks for the bootloader (0xF7).
bool Run(Link link)
{
    link.SendJson(0x01, new JsonObject { ["deviceSN"] = sn });
    link.SendJson(0x03, new JsonObject { ["deviceSN"] = sn });
    bool running = true;
    var sender = new Thread(() =>
    {
        bool errorSent = false;
        while (running)
        {
            try
            {
                if (robot.TestMode)
                {
                    link.SendJson(0x29, robot.TestReport());
                    Thread.Sleep(500);
                    continue;
                }
                link.SendJson(0x00, robot.Heartbeat(sn));
                if (!errorSent)
                {
                    link.SendJson(0x09, new JsonObject { ["exceptionType"] = 2, ["exceptionCode"] = 37, ["exceptionContent"] = "lost goods QR code" });
                    errorSent = true;
                }
            }
            catch (Exception)
            {
                return;
            }
            Thread.Sleep(1000);
        }
    }) { IsBackground = true };
    sender.Start();
    try
    {
        while (true)
        {
            byte head = link.ReadByte();
            if (head == 0xFC)
            {
                Console.WriteLine("switch frame: " + Convert.ToHexString(link.ReadFc(head, 1)));
                continue;
            }
            if (head != 0xCE) continue;   // keepalive bytes and the like
            byte[] header = new byte[32];
            header[0] = head;
            link.ReadExactly(header, 1, 31);
            int length = header[4] << 24 | header[5] << 16 | header[6] << 8 | header[7];
            int cmd = header[10] << 8 | header[11];
            byte[] body = new byte[length];
            link.ReadExactly(body, 0, length);
            string text = Encoding.UTF8.GetString(body);
            Console.WriteLine("got 0x" + cmd.ToString("X2") + " " + text.Replace("\r", "").Replace("\n", ""));
            JsonObject json = length == 0 ? new JsonObject() : JsonNode.Parse(text).AsObject();
            if (cmd == 0xF7)
            {
                Console.WriteLine("entering bootloader");
                return true;
            }
            Handle(link, cmd, json);
        }
    }
    finally
    {
        running = false;
    }
}

void Handle(Link link, int cmd, JsonObject json)
{
    switch (cmd)
    {
        case 0x0B:
            robot.X = (uint)json["targetX"] / 10;
            robot.Y = (uint)json["targetY"] / 10;
            break;
        case 0x0C:
            robot.Direction = (uint)json["targetDirection"];
            break;
        case 0x11:
            robot.LoadAngle = (uint)(int)json["targetDirection"];
            break;
        case 0x10:
            robot.JackState = (uint)json["jackState"];
            robot.JackHeight = (uint)json["jackHeight"];
            break;
        case 0xDD: link.SendJson(0xE7, robot.UsedTime); return;
        case 0xDE: link.SendJson(0xE8, robot.Network); return;
        case 0xDF: link.SendJson(0xE9, robot.Admin); return;
        case 0xE0: link.SendJson(0xEA, robot.Model); return;
        case 0xE1: link.SendJson(0xEB, robot.Control); return;
        case 0xF2: robot.Network = json; link.SendJson(0xF8, new JsonObject { ["errorCode"] = 0 }); return;
        case 0xF4: robot.Model = json; link.SendJson(0xF8, new JsonObject { ["errorCode"] = 0 }); return;
        case 0xF5: robot.Control = json; link.SendJson(0xF8, new JsonObject { ["errorCode"] = 0 }); return;
        case 0xF6: link.SendJson(0xF8, new JsonObject { ["errorCode"] = 0 }); return;
        case 0x28: robot.TestMode = true; return;
        case 0x2B:
            for (int i = 0; i < 4; i++) robot.MotorSpeed[i] = (int)json["motorSpeed"][i];
            return;
        case 0x2A:
            Console.WriteLine("remote: line " + json["lineSpeed"] + " angular " + json["angularSpeed"]);
            return;
        case 0x2C:
            robot.DO[(int)json["doNum"] - 1] = (byte)(int)json["doState"];
            return;
        case 0x18: case 0x19: case 0x0D: case 0x1E: case 0x1F: case 0x32: case 0x2D: case 0x2E:
            break;
        default:
            return;
    }
    link.SendJson(cmd + 0x64, new JsonObject { ["jobID"] = json["jobID"]?.ToString(), ["errorCode"] = 0 });
}

// Bootloader mode: asks for the download, keeps the blocks; returns false to come back as a robot.
bool Bootloader(Link link)
{
    var blocks = new SortedDictionary<int, byte[]>();
    int count = 0;
    link.SendFc(0x84);
    while (true)
    {
        byte head = link.ReadByte();
        if (head != 0xFC) continue;
        byte[] frame = link.ReadFc(head);
        Console.WriteLine("got FC 0x" + frame[5].ToString("X2") + ", " + frame.Length + " bytes");
        switch (frame[5])
        {
            case 0x01:
                count = frame[13] << 8 | frame[14];
                Console.WriteLine("download of " + count + " blocks");
                link.SendFc(0x81);
                break;
            case 0x02:
                int index = frame[6] << 8 | frame[7];
                blocks[index] = frame[8..^2];
                if (index == count - 1) link.SendFc(0x85);
                link.SendFc(0x82, 0x00, (byte)(index >> 8), (byte)index);
                break;
            case 0x05:
                byte[] image = blocks.Values.SelectMany(b => b).ToArray();
                File.WriteAllBytes("received.bin", image);
                Console.WriteLine("received.bin written, " + image.Length + " bytes; starting again as a robot");
                return false;
        }
    }
}

class Robot
{
    public uint X, Y, Direction, JackState = 2, JackHeight, LoadAngle, Power = 80;
    public volatile bool TestMode;
    public int[] MotorSpeed = new int[4];
    public byte[] DO = new byte[16];
    public JsonObject UsedTime, Network, Admin, Model, Control;

    public JsonObject Heartbeat(string sn)
    {
        ulong dmCode = Y * 10UL * 1000000 + X * 10UL;
        return new JsonObject
        {
            ["deviceSN"] = sn,
            ["status"] = new JsonObject
            {
                ["dmCode"] = dmCode, ["dmCodeLast"] = dmCode, ["errors"] = new JsonArray(37, 66), ["agvDirection"] = Direction,
                ["power"] = Power, ["jackState"] = JackState, ["jackHeight"] = JackHeight, ["loadAngle"] = LoadAngle, ["state"] = 1, ["goodsCode"] = 0
            }
        };
    }

    public JsonObject TestReport()
    {
        var motor = new JsonArray();
        foreach (int speed in MotorSpeed) motor.Add(new JsonObject { ["speed"] = speed, ["current"] = Math.Abs(speed) / 100.0, ["position"] = 0, ["error"] = 0 });
        var camera = new JsonArray();
        for (int i = 0; i < 2; i++) camera.Add(new JsonObject { ["isRead"] = 1, ["tag"] = Y * 100000 + X, ["offsetX"] = 0, ["offsetY"] = 0, ["angle"] = 0.0 });
        return new JsonObject
        {
            ["motor"] = motor, ["camera"] = camera, ["DI_value"] = new JsonArray(new byte[16].Select(b => (JsonNode)(int)b).ToArray()),
            ["DO_value"] = new JsonArray(DO.Select(b => (JsonNode)(int)b).ToArray()), ["IMU_z"] = 0.0, ["obstacle"] = 0.0, ["power"] = Power,
            ["chargeSwitch"] = 0, ["limit_up"] = 0, ["limit_down"] = 1, ["limit_turn"] = 0, ["limit_ele"] = 0, ["stopButton"] = 0, ["strip"] = 0
        };
    }
}

// One connection: frames what the robot sends; writes are locked so two threads never interleave.
class Link(NetworkStream stream)
{
    public byte ReadByte()
    {
        int b = stream.ReadByte();
        if (b < 0) throw new EndOfStreamException("closed by the server");
        return (byte)b;
    }

    public void ReadExactly(byte[] buffer, int offset, int count) => stream.ReadExactly(buffer, offset, count);

    // Reads the rest of an FC frame whose first byte is head. The bootloader's frames give their length
    // in two bytes (big-endian), the environment switch frame in one.
    public byte[] ReadFc(byte head, int lengthBytes = 2)
    {
        byte[] len = new byte[lengthBytes];
        ReadExactly(len, 0, lengthBytes);
        byte[] frame = new byte[Math.Max(lengthBytes == 2 ? len[0] << 8 | len[1] : len[0], 1 + lengthBytes)];
        frame[0] = head;
        len.CopyTo(frame, 1);
        ReadExactly(frame, 1 + lengthBytes, frame.Length - 1 - lengthBytes);
        return frame;
    }

    public void SendJson(int cmd, JsonObject json)
    {
        byte[] body = Encoding.UTF8.GetBytes(json.ToJsonString());
        byte[] data = new byte[32 + body.Length];
        new byte[] { 0xCE, 0xA1, 0xCE, 0xA1, (byte)(body.Length >> 24), (byte)(body.Length >> 16), (byte)(body.Length >> 8), (byte)body.Length,
            0x01, 0x00, (byte)(cmd >> 8), (byte)cmd }.CopyTo(data, 0);
        data[23] = 0x01;
        ushort crc = Kermit(body, body.Length);
        data[28] = (byte)(crc >> 8);
        data[29] = (byte)crc;
        crc = Kermit(data, 30);
        data[30] = (byte)(crc >> 8);
        data[31] = (byte)crc;
        body.CopyTo(data, 32);
        Write(data);
    }

    // FC, length, target 0x03, source 0x01, command, data, CRC (poly 0x8005, init 0xFFFF).
    public void SendFc(byte cmd, params byte[] payload)
    {
        var frame = new List<byte> { 0xFC, 0, (byte)(8 + payload.Length), 0x03, 0x01, cmd };
        frame.AddRange(payload);
        ushort crc = 0xFFFF;
        foreach (byte b in frame)
        {
            crc ^= (ushort)(b << 8);
            for (int bit = 0; bit < 8; bit++) crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x8005) : (ushort)(crc << 1);
        }
        frame.Add((byte)(crc >> 8));
        frame.Add((byte)crc);
        Write(frame.ToArray());
    }

    void Write(byte[] data)
    {
        lock (this)
        {
            stream.Write(data);
            stream.Flush();
        }
    }

    static ushort Kermit(byte[] data, int n)
    {
        ushort crc = 0;
        for (int i = 0; i < n; i++)
        {
            crc ^= data[i];
            for (int bit = 0; bit < 8; bit++) crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0x8408) : (ushort)(crc >> 1);
        }
        return crc;
    }
}

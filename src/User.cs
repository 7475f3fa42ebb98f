/*
 * Represents one connected vehicle over a TCP connection. A background loop reads the stream one
 * byte at a time into a ring buffer, and a byte-by-byte state machine pulls two kinds of frames
 * out of it. Frames that open with the four-byte command header carry a length, a CRC-checked
 * 32-byte header and a JSON body. The command ID in that header picks a handler, which copies JSON
 * fields into the public state fields and raises flags such as updataflag or updateHearBrat
 * alongside the raw text. Frames that start with 0xFC belong to the firmware upgrade exchange.
 * They reach WirelessUpdateAnalysis only while BinMode is on, which sends the next chunk of
 * BuFfBin through CarOrder and tracks progress. Parser state lives in fields, so one frame can
 * arrive over many loop iterations; Subsist keeps the loop running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Linq;
namespace AgvServer
{
    class User
    {
        [DllImport("kernel32.dll")]
        private static extern Int16 QueryPerformanceCounter(ref Int64 x);
        [DllImport("kernel32.dll")]
        private static extern Int16 QueryPerformanceFrequency(ref Int64 x);
        //数据帧中的CRC常量
        private const UInt32 _CRC_Polynomial = 0x04C11DB7;
        private const int comPackageHeaderLength = 8;
        private const int _RX_BufferLength = 2560;

        /// <summary>
        /// This client is owned by this object. Close shuts it after the reader and writer.
        /// </summary>
        private TcpClient client;
        /// <summary>
        /// Set to true together with NewMsg when an info, parameter or unrecognised command frame
        /// has been parsed. Only the constructor ever sets it to false in this class.
        /// </summary>
        public bool updataflag;
        public string NewMsg;

        /// <summary>
        /// Set to true with NewHearBrat holding the JSON text after a status frame (command 0) or a
        /// test-mode report (command 41). This class never resets it.
        /// </summary>
        public bool updateHearBrat;
        public string NewHearBrat;

        /// <summary>
        /// Set to true with NewErrorMes after an error report (command 9). This class never resets
        /// it.
        /// </summary>
        public bool updateErrorMes;
        public string NewErrorMes;

        /// <summary>
        /// br and bw wrap the same NetworkStream. br is read one byte at a time by the receive
        /// loop; bw is public and is not written here.
        /// </summary>
        public BinaryReader br { get; private set; }
        public BinaryWriter bw { get; private set; }
        private byte[] ReceiveBytes = new byte[128];
        //作为client端
        public byte CarMode = 0;  //0 为修改ip1为状态帧  2模组模式
        /// <summary>
        /// This is the loop condition of ReceiveFromClient and is checked once per received byte.
        /// It is cleared by Close, by a read failure, and by some upgrade responses in
        /// WirelessUpdateAnalysis.
        /// </summary>
        public bool Subsist = true;


        /// <summary>
        /// These are ring-buffer indices into _RX_Buffer. The reader writes at the tail and the
        /// parser consumes from the head, and both wrap modulo _RX_BufferLength. Equal indices mean
        /// no unparsed bytes.
        /// </summary>
        private int _RX_BufferHead = 0;
        private int _RX_BufferTail = 0;
        /// <summary>
        /// Length of the frame being assembled. For command frames it is the JSON size plus 24; for
        /// upgrade frames it is the total byte count, including the 0xFC marker and the CRC.
        /// </summary>
        private int _RX_MessageTextLength;
        private byte[] _RX_Buffer = new byte[_RX_BufferLength];
        /// <summary>
        /// Assembly buffer for one command frame: the 8-byte preamble followed by at most 4000
        /// bytes. The 4000 limit in the parser therefore keeps the highest written index at 4007.
        /// </summary>
        private byte[] tempMessage = new byte[4000 + 112];
        /// <summary>
        /// True once the 8-byte preamble has been matched and body bytes are being collected.
        /// </summary>
        private bool readInitiated = false;
        /// <summary>
        /// A shared position counter. While readInitiated is false it counts preamble bytes 0 to 7;
        /// while FC_Head is true it counts positions inside an upgrade frame. Every completed or
        /// abandoned frame resets it to 0, so the two uses never overlap.
        /// </summary>
        private int headerCount = 0;
        private int readingIndex;
        public string ClientIP = "";
        /// <summary>
        /// The length bytes are stored in reverse arrival order, so BitConverter.ToInt32 on a
        /// little-endian host reads the big-endian wire value.
        /// </summary>
        private byte[] _Rx_JsonSize = new byte[4];


        public string ClienType = "Null";

        /// <summary>
        /// Set by command 248 and never cleared in this class.
        /// </summary>
        public bool ResultDone = false;
        public string deviceSN = "";
        /// <summary>
        /// Position decoded from the dmCode of the latest status frame (see StatePack_New).
        /// </summary>
        public uint Position = 0;

        public uint FaultCode;          //故障码
        public uint ErrorCode;          //错误码
        public uint WarnCode;           //保留码 

        /// <summary>
        /// Holds 99 until the first status frame overwrites it.
        /// </summary>
        public uint State = 99;
        public uint agvDirection = 0;         //车头朝向
        public uint agvDirectionShow = 0;         //车头朝向
        public uint Power = 0;
        public uint jackState = 2; //顶升状态 0 - 正在下降到最低处  1 - 正在上升到最高处  2 - 停止在某高度
        public uint jackHeight = 0;
        public bool IsReadDmCode = false;
        public uint LoadAngle = 0;
        public ulong GoodsCode = 0; //货码的16进制表示，最多16位。
        /// <summary>
        /// Set to true by command 111; this class never sets it to false.
        /// </summary>
        public bool NextTaskSend = true;

        //log socket
        public JArray Errors = new JArray();
        public string Version = "";

        //获取网络配置
        public uint DHCP_Enable = 0;    //<0 静态属性 1 DHCP动态获取>
        public string AgvIp = "";       //IP地址
        public string Netmask = "";
        public string Gateway = "";
        public uint Remote_IP_Num = 0;  //<发送远程设备序号>
        public List<Remote_List> IpList = new List<Remote_List>();

        //获取模型
        public float naviOffset = 0;      //导航偏差
        public float central = 0;         //预留项
        public float wheelDiameter = 0;   //主动轮直径
        public float wheelDis = 0;        //主动轮心距
        public float agvWidth = 0;        //小车车宽
        public float wheelRatio = 0;      //主动轮直径至导航瞬心的距离
        public float rotateRatio = 0;     //旋转比例
        public float liftRatio = 0;       //顶升高度/指针位置
        public float wormRatio = 0;       //存在蜗轮蜗杆机构的话，就是蜗轮蜗杆的减速比
        public uint mtrEncoder_1 = 0;       //电机端编码器参数
        public uint mtrEncoder_2 = 0;
        public uint mtrEncoder_3 = 0;
        public uint mtrEncoder_4 = 0;

        //修改控制参数
        public uint Car_Num = 0;       //车辆编号
        public uint reserved_1 = 0;    //保留1
        public uint lowPowerPrd = 0;   //电池电压报警值
        public float dmLength = 0;      //SBC每行设定的码间距
        public float goodWidth = 0;     //诱导后货物运送到码带中心偏差量
        public float liftDistance = 0;  //顶升后，货物运送到二维码中心的距离
        public float noLoadSpd = 0;     //空载前进速度
        public float loadSpd = 0;       //重载前进速度
        public float accelDis = 0;      //加速段距离
        public float decelDis = 0;      //减速段距离
        public float carSpinPrd = 0;    //小车自转
        public float carSpinPrd_L = 0;    //小车自转
        public float avoidDis = 0;      //避障距离
        public uint avoidStopPrd = 0;    //停止后等待时间
        public uint avoidSence = 0;    //避障安全区域


        public string Led1;
        public string Led2;
        public string Led3;
        public string Led4;

        //错误上报
        public uint exceptionType = 0;
        public uint exceptionCode = 0;
        public string exceptionContent;

        //运行时间
        public int UsedTime = 0;
        public string BuildDate = "", BuildTime = "";

        //左电机状态
        public int LeftMotorSpeed = 0, RightMotorSpeed = 0, LiftMotorSpeed = 0, SpinMotorSpeed = 0;
        public float LeftMotorCurrent = 0, RightMotorCurrent = 0, LiftMotorCurrent = 0, SpinMotorCurrent = 0;
        public int LeftMotorPosition = 0, RightMotorPosition = 0, LiftMotorPosition = 0, SpinMotorPosition = 0;
        public uint LeftMotorMes = 0, RightMotorMes = 0, LiftMotorMes = 0, SpinMotorMes = 0;

        //摄像头状态
        public byte TopCameraReadCode = 0;
        public ulong TopCameraTag = 0;
        public Int16 TopCameraOffsetX = 0, TopCameraOffsetY = 0;
        public float TopCameraAngle = 0;


        public byte BelowCameraReadCode = 0;
        public ulong BelowCameraTag = 0;
        public Int16 BelowCameraOffsetX = 0, BelowCameraOffsetY = 0;
        public float BelowCameraAngle = 0;

        public byte[] DI = new byte[16];
        public byte[] DO = new byte[16];

        public float IMU = 0;
        public float Obstacle = 0;
        public byte TestModePower = 0;
        public byte ChargeSwith = 0;
        public byte Limit_Up = 0;
        public byte Limit_Down = 0;
        public uint Limit_ele = 0;
        public byte Limit_Spin = 0;
        public byte StopButton = 0;
        public byte Strip = 0;
        public bool ReadTestHeat = false;

        //大包升级
        public bool BinMode = false;                                   //大包升级模式
        public UInt16 RX_IndexBinNum = 0;                              //这次收到的   帧包
        /// <summary>
        /// Number of the next chunk the vehicle is expected to acknowledge. It starts at 0 and
        /// counts up to BinNum.
        /// </summary>
        public UInt16 IndexBinNum = 0;                                 //小车端等待的 帧包
        public UInt16 BinSize;
        public UInt16 BinHeadNum;
        public bool UpdateMode = false;                                //升级状态进入标志，true开始升级
        public bool AgvOnLine = false;                                 //小车状态在线
        public bool HeadBin = false;                                   //写入头文件  标志位
        /// <summary>
        /// Total chunk count. The default is replaced from CC.AgvUpdateList when a pending upgrade
        /// matches this IP.
        /// </summary>
        public UInt16 BinNum = 1280;                                   //包数量帧
        public DateTime LastSendBinTime = DateTime.Now;             //上次发包时间
        /// <summary>
        /// Upgrade image taken from CC.AgvUpdateList. It is emptied after the download-success
        /// response.
        /// </summary>
        public byte[] BuFfBin = new byte[0];                           //二进制缓存内容
        public bool SendNextBin = false;                               //写入缓冲数据

        public bool EntryBinSucceed = false;

        public int UpdateState = 0;               //0 等待， 1 重置头文件， 2 升级中 ，3 下载成功
        public bool SendbinBuffDate = false;

        /// <summary>
        /// Reset to 0 whenever a complete frame of either kind has been assembled, before its CRC
        /// is checked.
        /// </summary>
        public UInt32 LastReceive = 0;

        public string ReplyMessage = "";
        public int ReplyCmd = 0;
        /// <summary>
        /// Bytes of the upgrade frame being collected, starting with the 0xFC marker.
        /// WirelessUpdateAnalysis reads them by fixed index.
        /// </summary>
        private List<Byte> FC_Head_ByteList = new List<Byte>();
        /// <summary>
        /// True while an upgrade frame is being collected. While it is set, every byte goes to the
        /// upgrade branch of the parser.
        /// </summary>
        public bool FC_Head = false;

        public uint NoConnected = 0;
        public DateTime AgvOnlineDateTime = DateTime.Now;
        public DateTime HeadBinDateTime = DateTime.Now;

        /// <summary>
        /// Takes over an already connected TcpClient, records the peer's address, picks up any
        /// pending upgrade for it, and then starts the receive loop. isTask chooses a thread-pool
        /// task instead of a dedicated thread. br, ClientIP and BinMode are all set before the loop
        /// starts, because the parser reads them.
        /// </summary>
        public User(TcpClient client, bool isTask)
        {
            updataflag = false;
            NewMsg = "";
            this.client = client;
            NetworkStream ns = client.GetStream();
            br = new BinaryReader(ns);
            bw = new BinaryWriter(ns);

            IPEndPoint ipEnd = (IPEndPoint)client.Client.RemoteEndPoint;
            ClientIP = ipEnd.ToString();

            // Keeps only the characters before the first colon, which drops the port from the
            // endpoint's text form.
            string ip = "";
            for (int i = 0; i < ClientIP.Length; i++)
            {
                if (ClientIP[i] != ':') ip += ClientIP[i].ToString();
                else break;
            }
            ClientIP = ip;


            // The loop does not stop at a match, so when several entries share this IP the last
            // one wins.
            for (int i = 0; i < CC.AgvUpdateList.Count; i++)
            {
                if (CC.AgvUpdateList[i].ClientIp == ClientIP)
                {
                    BinMode = true;
                    BinNum = CC.AgvUpdateList[i].BinNum;
                    BuFfBin = CC.AgvUpdateList[i].BuffList;
                }
            }



            Console.WriteLine();
            Console.WriteLine("新连接建立: ----------------------------------------------------------");
            Console.WriteLine("新连接建立: " + ClientIP);
            Console.WriteLine("新连接建立: ----------------------------------------------------------");
            Console.WriteLine();

            if (isTask)
            {
                Task.Run(() => ReceiveFromClient());
            }
            else
            {
                Thread connectThread = new Thread(new ThreadStart(ReceiveFromClient));
                connectThread.Start();
            }
        }
        /// <summary>
        /// This constructor leaves client, br and bw null, so Close and the receive loop cannot be
        /// used on such an instance.
        /// </summary>
        public User()
        {
        }

        /// <summary>
        /// Clearing Subsist first stops the receive loop at its next check. The reader, the writer
        /// and then the client are closed in that order.
        /// </summary>
        public void Close()
        {
            Subsist = false;
            br.Close();
            bw.Close();
            client.Close();
        }
        /// <summary>
        /// Handles command 0 by copying the status object into the public fields. A missing
        /// required key (deviceSN, status, dmCode, errors, agvDirection, power, jackState,
        /// loadAngle, state, goodsCode) throws, and the dispatcher's catch logs it. jackHeight is
        /// optional and accepted under either spelling.
        /// </summary>
        private void StatePack_New(JObject myparams)
        {
            ClienType = "agv";
            deviceSN = myparams["deviceSN"].ToString();
            JObject Status = (JObject)myparams["status"];

            // A non-zero dmCode is used directly and sets IsReadDmCode. Otherwise dmCodeLast
            // supplies the position and IsReadDmCode is cleared.
            ulong dmCode = (UInt64)Status["dmCode"];
            if (dmCode != 0)
            {
                // Drops the last decimal digit of each six-digit half and joins the results. For
                // dmCode 12345678901: code1 = 678901 / 10 = 67890, code2 = 12345 / 10 = 1234, so
                // Position = 67890 + 1234 * 100000 = 123467890.
                uint code1 = (uint)(dmCode % 1000000) / 10;
                uint code2 = (uint)(dmCode / 1000000) / 10;
                this.Position = code1 + code2 * 100000;
                IsReadDmCode = true;
            }
            else
            {
                dmCode = (UInt64)Status["dmCodeLast"];
                uint code1 = (uint)(dmCode % 1000000) / 10;
                uint code2 = (uint)(dmCode / 1000000) / 10;
                this.Position = code1 + code2 * 100000;
                IsReadDmCode = false;
            }
            // Parsing the text again gives Errors its own array, replacing the previous one.
            Errors = JArray.Parse(Status["errors"].ToString());
            this.agvDirection = (uint)Status["agvDirection"];
            // agvDirectionShow keeps the raw direction from before the rounding below.
            this.agvDirectionShow = this.agvDirection;
            this.Power = (uint)Status["power"];
            this.jackState = (uint)Status["jackState"];
            this.LoadAngle = (uint)Status["loadAngle"];
            this.State = (uint)Status["state"];

            if (Status.ContainsKey("jackHeight")) jackHeight = (uint)Status["jackHeight"];
            else if (Status.ContainsKey("JackHeight")) jackHeight = (uint)Status["JackHeight"];


            GoodsCode = (ulong)Status["goodsCode"];

            // These locals shadow the fields of the same name and stay 0, so every status frame
            // sets FaultCode, ErrorCode and WarnCode to 0.
            uint FaultCode, ErrorCode, WarnCode;
            FaultCode = 0;
            ErrorCode = 0;
            WarnCode = 0;

            { //对车头朝向归一化
                //方向归一化到最接近的90度倍数
                LoadAngle = ((LoadAngle + 44) / 90) * 90;
                agvDirection = ((agvDirection + 44) / 90) * 90;
            }

            this.FaultCode = FaultCode;
            this.ErrorCode = ErrorCode;
            this.WarnCode = WarnCode;
        }
        /// <summary>
        /// Handles command 232. Each setting is accepted under two key spellings, and the first
        /// spelling takes precedence. A missing key leaves the previous value. IP strings pass
        /// through CC.AnalysisIP.
        /// </summary>
        public void ReadNetWork(JObject MyParameter)
        {
            if (MyParameter.ContainsKey("IP")) AgvIp = CC.AnalysisIP(MyParameter["IP"].ToString());
            else if (MyParameter.ContainsKey("ip")) AgvIp = CC.AnalysisIP(MyParameter["ip"].ToString());

            if (MyParameter.ContainsKey("Netmask")) Netmask = CC.AnalysisIP(MyParameter["Netmask"].ToString());
            else if (MyParameter.ContainsKey("netmask")) Netmask = CC.AnalysisIP(MyParameter["netmask"].ToString());

            if (MyParameter.ContainsKey("Gateway")) Gateway = CC.AnalysisIP(MyParameter["Gateway"].ToString());
            else if (MyParameter.ContainsKey("gateway")) Gateway = CC.AnalysisIP(MyParameter["gateway"].ToString());

            if (MyParameter.ContainsKey("DHCP_Enable")) DHCP_Enable = (UInt32)MyParameter["DHCP_Enable"];
            else if (MyParameter.ContainsKey("dhcpEnable")) DHCP_Enable = (UInt32)MyParameter["dhcpEnable"];

            if (MyParameter.ContainsKey("Remote_IP_Num")) Remote_IP_Num = (UInt32)MyParameter["Remote_IP_Num"];
            else if (MyParameter.ContainsKey("remoteIpNum")) Remote_IP_Num = (UInt32)MyParameter["remoteIpNum"];

            JArray Remote_Message = new JArray();
            // IpList is replaced as a whole only when a remote array is present. The two spellings
            // use different key names inside each entry.
            if (MyParameter.ContainsKey("Remote_Message"))
            {
                Remote_Message = JArray.Parse(MyParameter["Remote_Message"].ToString());
                IpList.Clear();
                foreach (JToken Job in Remote_Message)
                {
                    // The UInt16 conversion throws for a port outside 0 to 65535. That aborts the
                    // method and leaves IpList holding only the entries added before it.
                    Remote_List vs = new Remote_List(CC.AnalysisIP(Job["remoteip"].ToString()), (UInt16)Job["port"]);
                    IpList.Add(vs);
                }
            }
            else if (MyParameter.ContainsKey("remoteMessage"))
            {

                Remote_Message = JArray.Parse(MyParameter["remoteMessage"].ToString());
                IpList.Clear();
                foreach (JToken Job in Remote_Message)
                {
                    Remote_List vs = new Remote_List(CC.AnalysisIP(Job["remoteIp"].ToString()), (UInt16)Job["remotePort"]);
                    IpList.Add(vs);
                }
            }
        }
        /// <summary>
        /// Handles command 234. Every key is required and fields are assigned in order, so a
        /// missing key throws after the earlier fields have already been overwritten.
        /// </summary>
        public void ReadModel(JObject MyParameter)
        {
            this.wheelDiameter = (float)MyParameter["wheelDiameter"];
            this.wheelDis = (float)MyParameter["wheelDis"];
            this.agvWidth = (float)MyParameter["agvWidth"];
            this.wheelRatio = (float)MyParameter["wheelRatio"];
            this.rotateRatio = (float)MyParameter["rotateRatio"];
            this.liftRatio = (float)MyParameter["liftRatio"];
            this.wormRatio = (float)MyParameter["wormRatio"];
            this.mtrEncoder_1 = (UInt32)MyParameter["mtrEncoder_1"];
            this.mtrEncoder_2 = (UInt32)MyParameter["mtrEncoder_2"];
            this.mtrEncoder_3 = (UInt32)MyParameter["mtrEncoder_3"];
            this.mtrEncoder_4 = (UInt32)MyParameter["mtrEncoder_4"];
            this.naviOffset = (float)MyParameter["naviOffset"];
            // The centralR key fills the central field.
            this.central = (float)MyParameter["centralR"];
        }
        /// <summary>
        /// Handles command 235. Only the vehicle number and the loaded spin value accept two
        /// spellings. All other keys are required and assigned in order, so a failure leaves the
        /// earlier fields updated.
        /// </summary>
        public void ReadControl(JObject MyParameter)
        {
            if (MyParameter.ContainsKey("Car_Num")) Car_Num = (UInt32)MyParameter["Car_Num"];
            else if (MyParameter.ContainsKey("carNum")) Car_Num = (UInt32)MyParameter["carNum"];

            this.reserved_1 = (UInt32)MyParameter["reserved_1"];
            this.lowPowerPrd = (UInt32)MyParameter["lowPowerPrd"];
            this.dmLength = (float)MyParameter["dmLength"];
            this.goodWidth = (float)MyParameter["goodWidth"];
            this.liftDistance = (float)MyParameter["liftDistance"];
            this.noLoadSpd = (float)MyParameter["noLoadSpd"];
            this.loadSpd = (float)MyParameter["loadSpd"];
            this.accelDis = (float)MyParameter["accelDis"];
            this.decelDis = (float)MyParameter["decelDis"];
            this.carSpinPrd = (float)MyParameter["carSpinPrd"];
            if (MyParameter.ContainsKey("carSpinPrd_L")) this.carSpinPrd_L = (float)MyParameter["carSpinPrd_L"];
            else if (MyParameter.ContainsKey("carSpinPrdLoad")) this.carSpinPrd_L = (float)MyParameter["carSpinPrdLoad"];

            this.avoidDis = (float)MyParameter["avoidDis"];
            this.avoidStopPrd = (UInt32)MyParameter["avoidStopPrd"];
            this.avoidSence = (UInt32)MyParameter["avoidSence"];
        }

        /// <summary>
        /// Handles command 231 by copying run time, version and build information.
        /// </summary>
        private void UsedTimeAnalyze(JObject json)
        {
            UsedTime = (int)json["usedTime"];
            Version = (string)json["version"];
            BuildDate = (string)json["buildDate"];
            BuildTime = (string)json["buildTime"];
        }

        /// <summary>
        /// Handles command 9 by storing the type, code and text of the reported exception.
        /// </summary>
        private void ReadErrorMessage(JObject ErrorMes)
        {
            exceptionType = (uint)ErrorMes["exceptionType"];
            exceptionCode = (uint)ErrorMes["exceptionCode"];
            exceptionContent = ErrorMes["exceptionContent"].ToString();
        }
        /// <summary>
        /// Handles command 41. The motor array is read by position as left, right, lift and spin.
        /// In the camera array, index 1 is the top camera and index 0 is the one below.
        /// ReadTestHeat is set before parsing, so it stays true even when a later field throws.
        /// </summary>
        private void TestModeReport(JObject MyJson)
        {
            ReadTestHeat = true;
            JArray motor = JArray.Parse(MyJson["motor"].ToString());
            LeftMotorSpeed = (int)motor[0]["speed"];
            LeftMotorCurrent = (float)motor[0]["current"];
            LeftMotorPosition = (int)motor[0]["position"];
            LeftMotorMes = (uint)motor[0]["error"];

            RightMotorSpeed = (int)motor[1]["speed"];
            RightMotorCurrent = (float)motor[1]["current"];
            RightMotorPosition = (int)motor[1]["position"];
            RightMotorMes = (uint)motor[1]["error"];

            LiftMotorSpeed = (int)motor[2]["speed"];
            LiftMotorCurrent = (float)motor[2]["current"];
            LiftMotorPosition = (int)motor[2]["position"];
            LiftMotorMes = (uint)motor[2]["error"];

            SpinMotorSpeed = (int)motor[3]["speed"];
            SpinMotorCurrent = (float)motor[3]["current"];
            SpinMotorPosition = (int)motor[3]["position"];
            SpinMotorMes = (uint)motor[3]["error"];


            JArray camera = JArray.Parse(MyJson["camera"].ToString());
            TopCameraReadCode = (byte)camera[1]["isRead"];
            TopCameraTag = (ulong)camera[1]["tag"];
            TopCameraOffsetX = (Int16)camera[1]["offsetX"];
            TopCameraOffsetY = (Int16)camera[1]["offsetY"];
            TopCameraAngle = (float)camera[1]["angle"];

            BelowCameraReadCode = (byte)camera[0]["isRead"];
            BelowCameraTag = (ulong)camera[0]["tag"];
            BelowCameraOffsetX = (Int16)camera[0]["offsetX"];
            BelowCameraOffsetY = (Int16)camera[0]["offsetY"];
            BelowCameraAngle = (float)camera[0]["angle"];

            JArray Di = JArray.Parse(MyJson["DI_value"].ToString());
            JArray Do = JArray.Parse(MyJson["DO_value"].ToString());
            // DI_value and DO_value each need at least 16 elements; otherwise indexing throws
            // partway through the loop.
            for (int i = 0; i < 16; i++)
            {
                DI[i] = (byte)Di[i];
                DO[i] = (byte)Do[i];
            }
            IMU = (float)MyJson["IMU_z"];
            Obstacle = (float)MyJson["obstacle"];
            // Power is shared with status frames, so whichever report arrived last sets it.
            Power = (uint)MyJson["power"];

            ChargeSwith = (byte)MyJson["chargeSwitch"];
            Limit_Up = (byte)MyJson["limit_up"];
            Limit_Down = (byte)MyJson["limit_down"];
            Limit_Spin = (byte)MyJson["limit_turn"];

            Limit_ele = (uint)MyJson["limit_ele"];
            StopButton = (byte)MyJson["stopButton"];
            Strip = (byte)MyJson["strip"];


        }

        /// <summary>
        /// Acts on one CRC-checked upgrade frame. The command byte at index 5 selects the step of
        /// the upgrade exchange, replies go out through CarOrder, and progress is reported through
        /// UpdateState and CC.AgvUpdateListMes. It always returns true.
        /// </summary>
        public bool WirelessUpdateAnalysis(List<Byte> TempList)
        {
            // An image shorter than 10 bytes stops the receive loop after this frame, but the
            // frame itself is still handled below.
            if (BuFfBin.Length < 10)
            {
                Subsist = false;
            }
            byte CMD_ID = TempList[5];

            switch (CMD_ID)
            {
                case 0b10000001://小车收到升级文件头，可以发送缓冲数据
                    {
                        // Only the first acknowledgement of the header starts sending; repeated
                        // acknowledgements only set the flags again.
                        if (!HeadBin)
                        {
                            SendbinBuffDate = true;
                            //发送第一帧
                            CarOrder.SednBuffBinDate(this, CC.CutOutBuffBin(this, BuFfBin));
                            string mesString = CC.MyTextLanguage == "Chinese" ? "  开始升级" : "  To upgrade";
                            CC.AgvUpdateListMes.Add(ClientIP + mesString);
                        }
                        HeadBin = true;
                        UpdateState = 1;
                    }
                    break;
                case 0b10000010://帧包通过
                    {
                        //受到新的帧号
                        UInt16 RX_num = (UInt16)((FC_Head_ByteList[7] << 8) | (FC_Head_ByteList[8]));
                        Console.WriteLine("第" + RX_num.ToString() + "帧接受成功");
                        UpdateState = 2;
                        Thread.Sleep(5);

                        // Only an acknowledgement of the expected chunk advances the count. A
                        // smaller number stops the receive loop, and a larger one is ignored. With
                        // BinNum 3, acknowledgements 0 and 1 each send another chunk and
                        // acknowledgement 2 finishes.
                        if (RX_num == IndexBinNum)
                        {
                            //小车已经准备好接受下一帧
                            IndexBinNum++;

                            // 升级完成
                            if (IndexBinNum == BinNum)
                            {
                                // Finishing sends CarOrder.EntryBin, leaves upgrade mode, and
                                // removes this IP from CC.AgvUpdateList. A later connection from
                                // the same IP then does not enable BinMode in the constructor.
                                CarOrder.EntryBin(this);
                                HeadBin = false;
                                BinMode = false;
                                SendbinBuffDate = false;
                                for (int i = 0; i < CC.AgvUpdateList.Count; i++)
                                {
                                    if (CC.AgvUpdateList[i].ClientIp == ClientIP)
                                    {
                                        CC.AgvUpdateList.Remove(CC.AgvUpdateList[i]);
                                    }
                                }
                            }
                            // 继续发包
                            else
                            {
                                CarOrder.SednBuffBinDate(this, CC.CutOutBuffBin(this, BuFfBin));
                            }
                        }
                        else if (RX_num < IndexBinNum)
                        {
                            Subsist = false;
                        }
                    }
                    break;
                case 0b10000100:// 小车小车主动请求升级
                    {
                        // The header is sent again each time the vehicle asks while BinMode is on.
                        // AgvOnLine is set in both cases.
                        if (BinMode)
                        {
                            CarOrder.HeadBin(this, BinNum);
                            HeadBinDateTime = DateTime.Now;
                        }
                        AgvOnLine = true;
                    }
                    break;
                case 0b10000101://下载成功
                    {
                        UpdateState = 3;
                        string mesString = CC.MyTextLanguage == "Chinese" ? " 升级成功" : " Download succeed";
                        CC.AgvUpdateListMes.Add(ClientIP + mesString);
                        // Emptying the image means the length check at the top stops the receive
                        // loop on the next upgrade frame.
                        BuFfBin = new byte[0];
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Reads exactly one byte, blocking until it arrives, and stores it at the ring-buffer
        /// tail. BinaryReader.ReadByte throws at end of stream or on a socket error, and
        /// ReceiveFromClient turns that into the end of the loop.
        /// </summary>
        private void sP_DataReceived()
        {
            int count = 1;
            if (count <= _RX_BufferLength - _RX_BufferTail)
            {
                _RX_Buffer[_RX_BufferTail] = br.ReadByte();
                // With count 1, the tail wraps from 2559 back to 0.
                _RX_BufferTail = (_RX_BufferTail + count) % _RX_BufferLength;
            }
        }

        /// <summary>
        /// Consumes every byte between head and tail through a byte-at-a-time state machine. The
        /// caller reads one byte per call, so each call usually handles one byte, and all frame
        /// state is kept in fields between calls.
        /// </summary>
        private void serialPtDataAnalysis()
        {
            int[] CommandHeader = new int[4] { 0xCE, 0xA1, 0xCE, 0xA1 };
            int bytesLen;
            Byte Rx_instant;
            // This is the modular distance from head to tail. With tail 3 and head 2558 it is (3 -
            // 2558 + 2560) % 2560 = 5.
            bytesLen = (_RX_BufferTail - _RX_BufferHead + _RX_BufferLength) % _RX_BufferLength;
            for (int i = 0; i < bytesLen; i++)
            {
                Rx_instant = _RX_Buffer[_RX_BufferHead];
                _RX_BufferHead = (++_RX_BufferHead) % _RX_BufferLength; //处理一个字节
                // This branch handles upgrade frames. Byte 1 must be 0x00, and the length is built
                // from bytes 1 and 2. An upgrade frame therefore holds at most 255 bytes,
                // including the marker and the CRC.
                if (FC_Head)
                {
                    if (headerCount == 0)
                    {
                        if (Rx_instant != (byte)0x00)
                        {
                            FC_Head = false;
                            FC_Head_ByteList.Clear();
                            headerCount = 0;
                            continue;
                        }
                        headerCount++;
                        FC_Head_ByteList.Add(Rx_instant);
                    }
                    else if (headerCount == 1)
                    {
                        headerCount++;
                        FC_Head_ByteList.Add(Rx_instant);
                        _RX_MessageTextLength = (int)((FC_Head_ByteList[1] << 8) | (FC_Head_ByteList[2]));
                        // A length of 3 or less cannot hold more than the bytes already read, so
                        // the frame is dropped.
                        if (_RX_MessageTextLength <= FC_Head_ByteList.Count)
                        {
                            FC_Head = false;
                            FC_Head_ByteList.Clear();
                            headerCount = 0;
                        }
                    }
                    else
                    {
                        if (FC_Head_ByteList.Count < _RX_MessageTextLength)
                        {
                            FC_Head_ByteList.Add(Rx_instant);
                            if (FC_Head_ByteList.Count == _RX_MessageTextLength)
                            {
                                // CRC16 covers every byte except the last two, which hold the
                                // expected value big-endian. A frame with a bad CRC, or one that
                                // arrives while BinMode is off, is discarded.
                                UInt16 CRC_a = CC.CRC16(FC_Head_ByteList, (UInt16)(FC_Head_ByteList.Count - 2));
                                UInt16 CRC_b = (UInt16)((FC_Head_ByteList[FC_Head_ByteList.Count - 2] << 8) | (FC_Head_ByteList[FC_Head_ByteList.Count - 1]));
                                LastReceive = 0;

                                if (CRC_a == CRC_b && BinMode)
                                {
                                    WirelessUpdateAnalysis(FC_Head_ByteList);
                                }
                                FC_Head = false;
                                FC_Head_ByteList.Clear();
                                headerCount = 0;
                            }
                        }

                    }

                    // Bytes inside an upgrade frame never reach the command-frame parser.
                    continue;
                }
                if (!readInitiated)
                {

                    // Matches the four fixed header bytes one at a time, and any mismatch restarts
                    // from the first byte. The 0xFC marker is recognised only when no header byte
                    // has been matched yet.
                    if (headerCount < 4)
                    {
                        if (Rx_instant == CommandHeader[0] && headerCount == 0)
                        {
                            headerCount++;
                        }
                        else if (Rx_instant == (Byte)0xFC && headerCount == 0)
                        {
                            //升级包
                            FC_Head = true;
                            FC_Head_ByteList.Add((Byte)0xFC);
                        }
                        else if (Rx_instant == CommandHeader[1] && headerCount == 1) headerCount++;
                        else if (Rx_instant == CommandHeader[2] && headerCount == 2) headerCount++;
                        else if (Rx_instant == CommandHeader[3] && headerCount == 3) headerCount++;
                        else
                        {
                            headerCount = 0;
                        }
                    }
                    else
                    {
                        // The next four bytes are the JSON length, most significant byte first.
                        if (headerCount == 4)
                        {
                            _Rx_JsonSize[3] = Rx_instant;
                            headerCount++;
                        }
                        else if (headerCount == 5)
                        {
                            _Rx_JsonSize[2] = Rx_instant;
                            headerCount++;
                        }
                        else if (headerCount == 6)
                        {
                            _Rx_JsonSize[1] = Rx_instant;
                            headerCount++;
                        }
                        else if (headerCount == 7)
                        {
                            _Rx_JsonSize[0] = Rx_instant;
                            // The preamble is copied into tempMessage so that the header offsets
                            // below count from the start of the frame. The body then begins at
                            // index 8.
                            tempMessage[0] = (byte)206;
                            tempMessage[1] = (byte)161;
                            tempMessage[2] = (byte)206;
                            tempMessage[3] = (byte)161;
                            tempMessage[4] = _Rx_JsonSize[3];
                            tempMessage[5] = _Rx_JsonSize[2];
                            tempMessage[6] = _Rx_JsonSize[1];
                            tempMessage[7] = _Rx_JsonSize[0];

                            // The frame length after the preamble is the JSON size plus 24 header
                            // bytes. A 100-byte JSON gives 124, so the frame ends at index 131,
                            // after 132 bytes in all.
                            _RX_MessageTextLength = BitConverter.ToInt32(_Rx_JsonSize, 0) + 24;
                            readInitiated = true;
                            readingIndex = 7;
                            headerCount = 0;
                        }
                    }

                }
                else
                {
                    // The range is checked as each body byte arrives. An out-of-range length drops
                    // the frame together with the current byte, and header search resumes.
                    if (_RX_MessageTextLength > 4000 || _RX_MessageTextLength < 24)
                    {
                        readInitiated = false;
                        headerCount = 0;
                        continue;
                    }
                    tempMessage[++readingIndex] = Rx_instant;
                    if (readingIndex != (8 + _RX_MessageTextLength) - 1) continue;
                    readingIndex = 0;
                    readInitiated = false;
                    headerCount = 0;
                    LastReceive = 0;

                    // Header layout in tempMessage: the command ID at 10 and 11, the JSON CRC at
                    // 28 and 29, and the header CRC at 30 and 31, all big-endian. The header CRC
                    // covers bytes 0 to 29.
                    byte[] HeadByte = new byte[2];
                    HeadByte[0] = tempMessage[31];
                    HeadByte[1] = tempMessage[30];
                    UInt16 CRC_a = BitConverter.ToUInt16(HeadByte, 0);
                    UInt16 CRC_b = CC.CRC16_CCITT(tempMessage, 30);
                    // A bad header CRC discards the frame without any note or log entry.
                    if (CRC_a != CRC_b)
                    {
                        continue;
                    }
                    HeadByte[0] = tempMessage[29];
                    HeadByte[1] = tempMessage[28];
                    UInt16 Json_size_temp = BitConverter.ToUInt16(HeadByte, 0);
                    byte[] MyBytes = tempMessage.Skip(32).Take(_RX_MessageTextLength - 24).ToArray();
                    // A bad JSON CRC appends a note to NewMsg but does not set updataflag.
                    if (Json_size_temp != CC.CRC16_CCITT(MyBytes, MyBytes.Length))
                    {
                        NewMsg += " CRC校验错误 ";
                        continue;
                    }

                    JObject MyParameter = new JObject();
                    try
                    {
                        // An empty body leaves MyParameter as an empty object. Handlers that need
                        // keys then throw, and the catch below logs it.
                        if (MyBytes.Length != 0)
                        {
                            // Encoding.Default depends on the runtime and system settings, so
                            // non-ASCII text may decode differently between machines.
                            MyParameter = JObject.Parse(Encoding.Default.GetString(tempMessage.ToArray().Skip(32).Take(_RX_MessageTextLength - 24).ToArray()));
                        }
                    }
                    catch
                    {
                        // JSON that cannot be parsed drops the frame without logging.
                        readInitiated = false;
                        headerCount = 0;
                        continue;
                    }

                    UInt16 CmdId;
                    CmdId = (UInt16)((tempMessage[10] << 8) | (tempMessage[11]));

                    // Every parsed frame is appended to a receive log named by date and client IP
                    // before dispatch.
                    Log.Writrlog(string.Format("Log/RX/{0}_{1}.log", DateTime.Now.ToString("yyyy-MM--dd"), this.ClientIP), MyParameter.ToString());
                    try
                    {
                        // Dispatches on the command ID. Any exception from a handler is caught and
                        // logged with the command and the JSON, and the receive loop keeps
                        // running.
                        switch (CmdId)
                        {
                            case 0:
                                CarMode = 1; //0 为修改ip1为状态帧  2模组模式
                                NewHearBrat = (MyParameter.ToString());
                                StatePack_New(MyParameter);
                                updateHearBrat = true;
                                break;
                            // Commands 1 and 3 are answered at once through CarOrder without
                            // reading the JSON.
                            case 1:
                                CarOrder.CMD_Register_Sync(this);
                                Console.WriteLine("发送注册回包");
                                break;
                            case 3:
                                CarOrder.CMD_Register_OnLine(this);
                                Console.WriteLine("发送上线回包");
                                break;
                            case 9:
                                ReadErrorMessage(MyParameter);
                                NewErrorMes = (MyParameter.ToString());
                                updateErrorMes = true;
                                break;
                            case 231:
                                UsedTimeAnalyze(MyParameter);
                                NewMsg = (MyParameter.ToString());
                                updataflag = true;
                                break;
                            case 232:
                                ReadNetWork(MyParameter);
                                NewMsg = (MyParameter.ToString());
                                updataflag = true;
                                break;
                            case 234:
                                ReadModel(MyParameter);
                                NewMsg = (MyParameter.ToString());
                                updataflag = true;
                                break;
                            case 235:
                                ReadControl(MyParameter);
                                NewMsg = (MyParameter.ToString());
                                updataflag = true;
                                break;
                            case 248:
                                this.ResultDone = true;
                                break;
                            case 41:
                                TestModeReport(MyParameter);
                                CarMode = 2;
                                NewHearBrat = (MyParameter.ToString());
                                updateHearBrat = true;
                                break;
                            // Commands 0xF0F0 and 5 are accepted and ignored.
                            case 0xF0F0:
                                break;
                            case 111:
                                {
                                    NextTaskSend = true;
                                }
                                break;
                            case 5:
                                {

                                }break;
                            // Any other command is stored in ReplyMessage and ReplyCmd as well as
                            // in NewMsg.
                            default:
                                NewMsg = (MyParameter.ToString());
                                ReplyMessage = NewMsg;
                                ReplyCmd = CmdId;
                                updataflag = true;
                                break;
                        }

                    }
                    catch (Exception e)
                    {
                        JObject json = new JObject();
                        json.Add("cmd", CmdId);
                        json.Add("json", MyParameter);
                        json.Add("message", e.Message);
                        Log.WriteError("Log/AgvStatePageError.log", json.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// The receive loop, run on its own thread or task: read one byte, then parse it, until
        /// Subsist is cleared. A read failure ends the loop at once. Exceptions thrown by
        /// serialPtDataAnalysis outside its dispatch try block are not caught here and leave the
        /// method.
        /// </summary>
        public void ReceiveFromClient()
        {
            while (Subsist)
            {

                try
                {
                    sP_DataReceived();
                }
                catch (Exception Ex)
                {
                    Console.WriteLine("User->ReceiveFromClient\r\n" + Ex.Message + "  IP" + ClientIP);
                    Subsist = false;
                    return;
                }
                serialPtDataAnalysis();
            }
            this.Subsist = false;
            Console.WriteLine("退出");
        }
    }
}

/*
 * Builds JSON command objects for one vehicle (the User passed in) and binary firmware-download
 * frames, handing each to CC.SendJson or CC.SendBinData. Most JSON commands draw jobID and
 * uniqueID from the shared counter CC.msgSeq, so each such call advances it by one. The register
 * replies and the test-mode motor, remote and output commands do not touch it. Coordinates come
 * from agv.Position, split into X as the remainder by 100000 and Y as the quotient, and are scaled
 * by 10 only for moves. The frame builders EntryBin, HeadBin and SednBuffBinDate write the layout
 * named by Frame: 0xFC, two length bytes, target, source, command, payload and a big-endian CRC16.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace AgvServer
{
    /// <summary>
    /// Static helpers only; the class keeps no fields, and the state it reads or changes lives in
    /// CC.msgSeq and the User object.
    /// </summary>
    class CarOrder
    {
        /// <summary>
        /// Move command with an empty keyPointList, where every field comes from the parameters,
        /// including agvWideCompress. Unlike the JArray overload, this one returns nothing and
        /// takes agvDirection as an int.
        /// </summary>
        public static void MoveOder(User agv, UInt32 End_X, UInt32 End_Y, double Speed = 1.5, double acceleration = 0.5, int agvDirection = 0, int moveType = 0, double AGVwide_compress = 1, int MoveOnCode = 1, int MoveCtrl = 0, int MoveReturn = 0, int targetDistance = 0, UInt32 balance = 0)
        {
            {
                JObject j1 = new JObject();
                j1.Add("jobID", CC.msgSeq.ToString());
                // jobID and uniqueID both get the current msgSeq, because the post-increment reads
                // the value before advancing it. For example, msgSeq 41 gives jobID "41" and
                // uniqueID "41" and leaves msgSeq at 42.
                j1.Add("uniqueID", (CC.msgSeq++).ToString());
                // Position packs Y above X in base 100000. For an integer Position of 1200345, X
                // is 345 and Y is 12, sent here as startX 3450 and startY 120 because move
                // coordinates are scaled by 10.
                j1.Add("startX", (agv.Position % 100000) * 10);
                j1.Add("startY", (agv.Position / 100000) * 10);
                // An empty array, so this overload never sends intermediate points.
                JArray ja = new JArray();
                j1.Add("keyPointList", ja);
                j1.Add("targetX", End_X);
                j1.Add("targetY", End_Y);
                j1.Add("moveType", moveType);
                j1.Add("avoidance", 1);
                j1.Add("agvDirection", agvDirection);
                j1.Add("speed", Speed);
                j1.Add("acceleration", acceleration);//需要带小数，0.5
                // Deceleration always mirrors the acceleration argument; there is no separate
                // parameter for it.
                j1.Add("deceleration", acceleration);
                j1.Add("agvWideCompress", AGVwide_compress);
                j1.Add("moveOnCode", MoveOnCode);
                j1.Add("moveCtrl", MoveCtrl);
                j1.Add("moveReturn", MoveReturn);
                j1.Add("targetDistance", targetDistance);
                j1.Add("balance", balance);
                // The finished JSON text goes out with CMD_move (0x000B) for this vehicle.
                CC.SendJson(j1.ToString(), CmdType.CMD_move, agv);
            }
        }

        /// <summary>
        /// 移动指令
        /// </summary>
        /// <param name="agv"></param>
        /// <param name="KeyPointList">关键点列表</param>
        /// <param name="targetY">目标Y</param>
        /// <param name="targetX">目标X</param>
        /// <param name="Speed">速度</param>
        /// <param name="acceleration">加速度</param>
        /// <param name="agvDirection">小车目标方向（度），0：左，90：上，180：右，270：下</param>
        /// <param name="moveType">移动类型0：圆弧、1：横移、2：原地旋转、3：斜移</param>
        /// <param name="MoveOnCode">码上移动模式，1磁条，2二维码</param>
        /// <param name="MoveCtrl">，运行控制，0起始，1暂停，2释放，3取消</param>
        /// <param name="MoveReturn">运行返回，0无效，1报警</param>
        /// <param name="targetDistance">目标距离，单位0.1mm</param>
        /// <param name="balance">必须为0</param>
        public static string MoveOder(User agv, JArray keyPointList, UInt32 targetY, UInt32 targetX, double Speed = 1.5, double acceleration = 0.5, UInt32 agvDirection = 0, int moveType = 0, int MoveOnCode = 1, int MoveCtrl = 0, int MoveReturn = 0, UInt32 targetDistance = 0, UInt32 balance = 0)
        {
            // targetY comes before targetX in this parameter list, so positional callers must pass
            // Y first. The caller's keyPointList array is embedded as given.
            JObject j1 = new JObject();
            j1.Add("jobID", CC.msgSeq.ToString());//订单ID
            j1.Add("uniqueID", (CC.msgSeq++).ToString());//流水号
            j1.Add("startX", (agv.Position % 100000) * 10);
            j1.Add("startY", (agv.Position / 100000) * 10);
            j1.Add("avoidance", 1);
            // Fixed at 1 here, whereas the other overload takes it as a parameter.
            j1.Add("agvWideCompress", 1);
            j1.Add("keyPointList", keyPointList);
            j1.Add("targetX", targetX);
            j1.Add("targetY", targetY);
            j1.Add("moveType", moveType);// moveType类型，0：圆弧                
                                         //                1：横移            
                                         //                2：原地旋转（x、y取起始点坐标）     
                                         //                3：斜移
            j1.Add("agvDirection", agvDirection);
            j1.Add("speed", Speed);//速度给1.5不要超过
            j1.Add("acceleration", acceleration);//需要带小数，0.5
            j1.Add("deceleration", acceleration);
            j1.Add("moveOnCode", MoveOnCode);//码上移动          1磁条             2二维码
            j1.Add("moveCtrl", MoveCtrl);//运行控制            0：起始          1暂停   
            j1.Add("moveReturn", MoveReturn);//运行返回          0无效            1报警
            j1.Add("targetDistance", targetDistance);//单位0.1MM
            j1.Add("balance", balance);
            CC.SendJson(j1.ToString(), CmdType.CMD_move, agv);
            // Returns the same JSON text that was passed to CC.SendJson.
            return j1.ToString();
        }

        /// <summary>
        /// 顶升
        /// </summary>
        /// <param name="agv"></param>
        /// <param name="IsLoad">1：上顶  0：下降</param>
        /// <param name="JackHeight">几阶（两阶  0、1）</param>
        /// <returns></returns>
        public static string LiftOrder(User agv, UInt32 IsLoad, UInt32 JackHeight)
        {
            JObject j1 = new JObject();
            j1.Add("jobID", CC.msgSeq.ToString());
            j1.Add("uniqueID", (CC.msgSeq++).ToString());
            // Unlike move commands, the current coordinates are the raw Position parts with no
            // scaling by 10: Position 1200345 gives curX 345 and curY 12.
            j1.Add("curX", agv.Position % 100000);
            j1.Add("curY", agv.Position / 100000);
            j1.Add("jackState", IsLoad);
            // The height is written under both "JackHeight" and "jackHeight". JObject keys are
            // case-sensitive, so both are added as distinct properties.
            j1.Add("JackHeight", JackHeight);
            j1.Add("jackHeight", JackHeight);
            CC.SendJson(j1.ToString(), CmdType.CMD_Lift, agv);
            return j1.ToString();
        }

        /// <summary>
        /// 车体旋转
        /// </summary>
        /// <param name="agv"></param>
        /// <param name="Angle"></param>
        public static string CarRotateOrder(User agv, UInt32 Angle, int Rotating_Follow = 1)
        {
            JObject j1 = new JObject();
            j1.Add("jobID", CC.msgSeq.ToString());
            j1.Add("uniqueID", (CC.msgSeq++).ToString());
            j1.Add("curX", agv.Position % 100000);
            j1.Add("curY", agv.Position / 100000);
            // The current heading is read from the vehicle object rather than passed in;
            // rotatingFollow defaults to 1.
            j1.Add("curDirection", agv.agvDirection);
            j1.Add("targetDirection", Angle);
            j1.Add("rotatingFollow", Rotating_Follow);
            CC.SendJson(j1.ToString(), CmdType.CMD_CarRotate, agv);
            return j1.ToString();
        }

        /// <summary>
        /// 货架旋转(通用)
        /// </summary>
        /// <param name="agv"></param>
        /// <param name="ShelfAngle"></param>
        public static void ShelfRotateOrder(User agv, UInt32 ShelfAngle)
        {
            // Same payload as the int overload below but returns nothing. Overload resolution
            // picks this one for uint arguments and the other for int.
            JObject j1 = new JObject();
            j1.Add("jobID", CC.msgSeq.ToString());
            j1.Add("uniqueID", (CC.msgSeq++).ToString());
            j1.Add("curX", agv.Position % 100000);
            j1.Add("curY", agv.Position / 100000);
            j1.Add("targetDirection", ShelfAngle);
            CC.SendJson(j1.ToString(), CmdType.CMD_ShelfRotate, agv);
        }

        /// <summary>
        /// 货架旋转(通用)
        /// </summary>
        /// <param name="agv"></param>
        /// <param name="ShelfAngle"></param>
        public static string ShelfRotateOrder(User agv, int ShelfAngle)
        {
            JObject j1 = new JObject();
            j1.Add("jobID", CC.msgSeq.ToString());
            j1.Add("uniqueID", (CC.msgSeq++).ToString());
            j1.Add("curX", agv.Position % 100000);
            j1.Add("curY", agv.Position / 100000);
            j1.Add("targetDirection", ShelfAngle);
            CC.SendJson(j1.ToString(), CmdType.CMD_ShelfRotate, agv);
            return j1.ToString();
        }

        /// <summary>
        /// 请求身上二维码定位
        /// </summary>
        /// <param name="agv"></param>
        public static string PointCalibration(User agv)
        {
            // Carries only the sequence ids and the unscaled current position; only the command
            // code selects point calibration.
            JObject j1 = new JObject();
            j1.Add("jobID", CC.msgSeq.ToString());
            j1.Add("uniqueID", (CC.msgSeq++).ToString());
            j1.Add("curX", agv.Position % 100000);
            j1.Add("curY", agv.Position / 100000);
            CC.SendJson(j1.ToString(), CmdType.CMD_PointCalibration, agv);
            return j1.ToString();
        }

        /// <summary>
        /// 身下二维码标定
        /// </summary>
        /// <param name="agv"></param>
        public static string ShelfCalibration(User agv)
        {
            // Same payload as PointCalibration; only the command code CMD_ShelfCalibration
            // differs.
            JObject j1 = new JObject();
            j1.Add("jobID", CC.msgSeq.ToString());
            j1.Add("uniqueID", (CC.msgSeq++).ToString());
            j1.Add("curX", agv.Position % 100000);
            j1.Add("curY", agv.Position / 100000);
            CC.SendJson(j1.ToString(), CmdType.CMD_ShelfCalibration, agv);
            return j1.ToString();
        }

        /// <summary>
        /// 充电桩指令
        /// </summary>
        /// <param name="agv"></param>
        /// <param name="ChargerPoint">充电桩位置</param>
        /// <param name="ChargerAngle">充电桩角度</param>
        /// <param name="ChargerDistance">倒走距离 0</param>
        /// <param name="ChargerType">充电模式 两面 ：1 预备  2 确定  单面充电：1 预先  2 开始</param>
        public static void ChargerOrder(User agv, UInt32 ChargerPoint, UInt32 ChargerAngle, UInt32 ChargerDistance, int ChargerType)
        {
            JObject j1 = new JObject();
            j1.Add("jobID", CC.msgSeq.ToString());
            j1.Add("uniqueID", (CC.msgSeq++).ToString());
            // Power is fixed at 25 in both ChargerOrder overloads.
            j1.Add("power", 25);
            j1.Add("distance", ChargerDistance);
            // The entry point comes from a packed point id in the same base-100000 form as
            // Position and is scaled by 10. For example, 1200345 gives entryX 3450 and entryY 120.
            j1.Add("entryX", (ChargerPoint % 100000) * 10);
            j1.Add("entryY", (ChargerPoint / 100000) * 10);
            j1.Add("chargeType", ChargerType);
            j1.Add("agvDirection", agv.agvDirection);
            j1.Add("chargeDirection", ChargerAngle);
            j1.Add("agvWideCompress", 1);
            CC.SendJson(j1.ToString(), CmdType.CMD_Charge, agv);
        }

        /// <summary>
        /// 充电桩指令
        /// </summary>
        /// <param name="agv"></param>
        /// <param name="entryY"></param>
        /// <param name="entryX"></param>
        /// <param name="ChargerAngle"></param>
        /// <param name="ChargerDistance"></param>
        /// <param name="ChargerType"></param>
        public static string ChargerOrder(User agv, UInt32 entryY, UInt32 entryX, UInt32 ChargerAngle, UInt32 ChargerDistance, int ChargerType)
        {
            JObject j1 = new JObject();
            j1.Add("jobID", CC.msgSeq.ToString());
            j1.Add("uniqueID", (CC.msgSeq++).ToString());
            j1.Add("power", 25);
            j1.Add("distance", ChargerDistance);
            // Entry coordinates are sent exactly as given, with no unpacking or scaling. The
            // parameter order is entryY before entryX.
            j1.Add("entryX", entryX);
            j1.Add("entryY", entryY);
            j1.Add("chargeType", ChargerType);
            j1.Add("chargeDirection", ChargerAngle);
            j1.Add("agvDirection", agv.agvDirection);
            j1.Add("agvWideCompress", 1);
            CC.SendJson(j1.ToString(), CmdType.CMD_Charge, agv);
            return j1.ToString();
        }


        /// <summary>
        /// 同步车辆配置文件
        /// </summary>
        /// <param name="agv"></param>
        public static void CMD_Register_Sync(User agv)
        {
            //无需回應
            JObject j1 = new JObject();
            // The reply carries only errorCode 0 and errorReason, with no jobID, so it does not
            // advance msgSeq.
            j1.Add("errorCode", 0);
            j1.Add("errorReason", "");

            // Sent under CMD_Register_Sync_Done (0x0002), one above the request code
            // CMD_Register_Sync.
            CC.SendJson(j1.ToString(), CmdType.CMD_Register_Sync_Done, agv);
        }


        /// <summary>
        /// 车辆上线
        /// </summary>
        /// <param name="agv"></param>
        public static void CMD_Register_OnLine(User agv)
        {
            //无需回應
            JObject j1 = new JObject();
            j1.Add("errorCode", 0);
            j1.Add("errorReason", "");

            // Sent under CMD_Register_Online_Done (0x0004), one above CMD_Register_Online.
            CC.SendJson(j1.ToString(), CmdType.CMD_Register_Online_Done, agv);
        }




        /// <summary>
        /// 滚床工作
        /// </summary>
        /// <param name="agv"></param>
        /// <param name="num"></param>
        /// <param name="type"></param>
        /// <param name="dir"></param>
        /// <param name="speed"></param>
        /// <returns></returns>
        public static string CMD_RollerWork(User agv, int num, int type, int dir, int speed)
        {
            // Same payload as CMD_RollerRoll; the two differ only in the command code, 0x001E
            // versus 0x001F. All four roller arguments pass through unchecked.
            JObject j1 = new JObject();
            j1.Add("jobID", CC.msgSeq.ToString());
            j1.Add("uniqueID", (CC.msgSeq++).ToString());
            j1.Add("curX", agv.Position % 100000);
            j1.Add("curY", agv.Position / 100000);
            j1.Add("rollerId", num);
            j1.Add("rollerCmd", type);
            j1.Add("rollerDir", dir);
            j1.Add("rollerSpeed", speed);
            CC.SendJson(j1.ToString(), CmdType.CMD_RollerWork, agv);
            return j1.ToString();
        }

        /// <summary>
        /// 辊床滚动
        /// </summary>
        /// <param name="agv"></param>
        /// <param name="num"></param>
        /// <param name="type"></param>
        /// <param name="dir"></param>
        /// <param name="speed"></param>
        /// <returns></returns>
        public static string CMD_RollerRoll(User agv, int num, int type, int dir, int speed)
        {
            JObject j1 = new JObject();
            j1.Add("jobID", CC.msgSeq.ToString());
            j1.Add("uniqueID", (CC.msgSeq++).ToString());
            j1.Add("curX", agv.Position % 100000);
            j1.Add("curY", agv.Position / 100000);
            j1.Add("rollerId", num);
            j1.Add("rollerCmd", type);
            j1.Add("rollerDir", dir);
            j1.Add("rollerSpeed", speed);
            CC.SendJson(j1.ToString(), CmdType.CMD_RollerRoll, agv);
            return j1.ToString();
        }

        /// <summary>
        /// 测试模式马达控制
        /// </summary>
        /// <param name="agv"></param>
        /// <param name="ja"></param>
        public static void CMD_motorCtrl(User agv, JArray ja)
        {
            // The array is forwarded unchanged under motorSpeed, with no sequence ids.
            JObject j1 = new JObject();
            j1.Add("motorSpeed", ja);
            CC.SendJson(j1.ToString(), CmdType.CMD_TestModeMotorCtrl, agv);
        }

        /// <summary>
        /// 遥控控制
        /// </summary>
        /// <param name="agv"></param>
        /// <param name="line">线速度（前进为正）</param>
        /// <param name="angle">角速度（逆时针为正）</param>
        public static void CMD_RemoteMotor(User agv, double line, double angle)
        {
            JObject j1 = new JObject();
            // Speeds are rounded to three decimals with Math.Round's default to-even midpoint
            // rule, so 0.123456 becomes 0.123. The console line below prints the unrounded values.
            j1.Add("lineSpeed", Math.Round(line, 3));
            j1.Add("angularSpeed", Math.Round(angle, 3));
            Console.WriteLine("线速度 " + line.ToString() + "  角速度" + angle.ToString());
            CC.SendJson(j1.ToString(), CmdType.CMD_testModeRemoteCtrl, agv);
        }

        /// <summary>
        /// 驱动器复位
        /// </summary>
        /// <param name="agv"></param>
        /// <param name="num">目前1.2.3</param>
        /// <param name="state">0关   1开</param>
        public static void CMD_SetDo(User agv, int num, int state)
        {
            // The output number and state go out as given, with no range check and no sequence
            // ids.
            JObject j1 = new JObject();
            j1.Add("doNum", num);
            j1.Add("doState", state);
            CC.SendJson(j1.ToString(), CmdType.CMD_testModeDoCtrl, agv);
        }

        /// <summary>
        /// 机械手取货
        /// </summary>
        /// <param name="agv"></param>
        /// <param name="cmd"></param>
        public static void CMD_workbin(User agv, int cmd)
        {
            JObject j1 = new JObject();
            j1.Add("jobID", CC.msgSeq.ToString());
            j1.Add("uniqueID", (CC.msgSeq++).ToString());
            j1.Add("cmd", cmd);
            CC.SendJson(j1.ToString(), CmdType.CMD_workbin, agv);
        }

        /// <summary>
        /// 标定参数
        /// </summary>
        /// <param name="agv"></param>
        /// <param name="type"></param>
        public static void calibrationParameters(User agv, int type)
        {
            //1进入校准、2退出校准、3查看参数请求
            JObject j1 = new JObject();
            j1.Add("jobID", CC.msgSeq.ToString());
            j1.Add("uniqueID", (CC.msgSeq++).ToString());
            // type is sent unchecked; its meanings are listed in the comment above.
            j1.Add("type", type);
            CC.SendJson(j1.ToString(), CmdType.CMD_calibrationParameters, agv);
        }

        /// <summary>
        /// 设置软急停
        /// </summary>
        /// <param name="agv"></param>
        /// <param name="stop"></param>
        public static void softEmergencyStop(User agv, int stop)
        {
            JObject j1 = new JObject();
            j1.Add("jobID", CC.msgSeq.ToString());
            j1.Add("uniqueID", (CC.msgSeq++).ToString());
            // stop is sent unchanged under CMD_softEmergencyStop.
            j1.Add("stop", stop);
            CC.SendJson(j1.ToString(), CmdType.CMD_softEmergencyStop, agv);
        }

        /// <summary>
        /// CRC16校验（多项式0x8005，初值0xFFFF）
        /// </summary>
        /// <param name="pListByte"></param>
        /// <returns></returns>
        public static UInt16 CRC16(List<byte> pListByte)
        {
            // MSB-first CRC with polynomial 0x8005 and start value 0xFFFF, with no reflection and
            // no final XOR. An empty list returns 0xFFFF.
            UInt16 crc = 0xFFFF;
            for (int i = 0; i < pListByte.Count; i++)
            {
                // Each byte is XORed into the high half, so the bit loop below consumes it most
                // significant bit first.
                crc ^= (UInt16)(pListByte[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    // When the top bit is set, shifting it out and XORing 0x8005 performs the
                    // polynomial division step. The UInt16 cast drops the bit shifted out past bit
                    // 15.
                    if ((crc & 0x8000) == 0x8000)
                        crc = (UInt16)((crc << 1) ^ 0x8005);
                    else
                        crc <<= 1;
                }
            }
            return crc;
        }

        /// <summary>
        /// 进入Bootload
        /// </summary>
        /// <param name="agv"></param>
        public static void EntryBootLoad(User agv)
        {
            // A fixed frame written as hex text, two characters per byte.
            string hex = "CEA1CEA10000000D010000F700000000000000000000000100000000E219393D7B22737472696E67223A22227D";
            List<byte> data = new List<byte>();
            // Parses pairs of hex digits into bytes. Because Length / 2 rounds down, an odd
            // trailing character would be ignored.
            for (int i = 0; i < hex.Length / 2; i++)
            {
                data.Add(Convert.ToByte(hex.Substring(i * 2, 2), 16));
            }
            CC.SendBinData(agv, data.ToArray());
            // Logged to a per-vehicle file under Log/TX, named by the client IP.
            Log.WriteLog_Lock("Log/TX/" + agv.ClientIP + ".log", "发送Bootload");
        }

        /// <summary>
        /// 进入Bin下载
        /// </summary>
        /// <param name="agv"></param>
        public static void EntryBin(User agv)
        {
            // A fixed 8-byte frame whose length field 0x0008 equals its own size. Target 0x01,
            // source 0x03 and command 0x05 match Frame.ADDR_MAIN, ADDR_PC and CMD_BIN.
            byte[] data = new byte[] { 0xFC, 0x00, 0x08, 0x01, 0x03, 0x05, 0x0A, 0x22 };
            CC.SendBinData(agv, data.ToArray());
            Log.WriteLog_Lock("Log/TX/" + agv.ClientIP + ".log", "发送Bin");
        }

        /// <summary>
        /// 发送Bin包头
        /// </summary>
        /// <param name="agv"></param>
        /// <param name="pBinSize">Bin大小</param>
        public static void HeadBin(User agv, UInt16 pBinSize)
        {
            // Frame header: Frame.CODE_HEAD, then length 0x0011 (17, the whole frame including the
            // CRC), then target ADDR_MAIN, source ADDR_PC and command CMD_DOWNLOAD_START.
            List<byte> data = new List<byte>();
            data.Add(0xFC);
            data.Add(0x00);
            data.Add(0x11);
            data.Add(0x01);
            data.Add(0x03);
            data.Add(0x01);
            byte[] head = new byte[] { 0xAA, 0x55, 0xA0, 0x50, 0xFF, 0xFF, 0xFF };
            data.AddRange(head);
            // The image size goes big-endian: a size of 300 (0x012C) is sent as 0x01 then 0x2C. It
            // is a UInt16, so images above 65535 bytes cannot be described.
            data.Add(Convert.ToByte(pBinSize >> 8 & 0xFF));
            data.Add(Convert.ToByte(pBinSize & 0xFF));
            // The CRC covers all 15 bytes so far (header, fixed bytes and size) and is appended
            // high byte first, making the frame 17 bytes as its length field states.
            UInt16 crc = CRC16(data);
            data.Add(Convert.ToByte(crc >> 8 & 0xFF));
            data.Add(Convert.ToByte(crc & 0xFF));
            CC.SendBinData(agv, data.ToArray());
            Log.WriteLog_Lock("Log/TX/" + agv.ClientIP + ".log", "发送包头");
        }

        /// <summary>
        /// 发送Bin数据帧
        /// </summary>
        /// <param name="agv"></param>
        /// <param name="temp_bin_buff"></param>
        public static void SednBuffBinDate(User agv, byte[] temp_bin_buff)
        {
            // The timestamp is set before the frame is built, so it records the send attempt on
            // the vehicle object.
            agv.LastSendBinTime = DateTime.Now;
            List<byte> data = new List<byte>();
            // The length counts the whole frame: 6 header bytes, 2 index bytes, the payload and 2
            // CRC bytes. A 256-byte chunk gives 266 (0x010A), and Convert.ToUInt16 throws
            // OverflowException past 65535.
            UInt16 length = Convert.ToUInt16(temp_bin_buff.Length + 10);
            data.Add(0xFC);
            data.Add(Convert.ToByte(length >> 8 & 0xFF));
            data.Add(Convert.ToByte(length & 0xFF));
            data.Add(0x01);
            data.Add(0x03);
            data.Add(0x02);
            // The frame index is taken from agv.IndexBinNum and written big-endian; it is read but
            // not advanced here.
            data.Add(Convert.ToByte(agv.IndexBinNum >> 8 & 0xFF));
            data.Add(Convert.ToByte(agv.IndexBinNum & 0xFF));
            data.AddRange(temp_bin_buff);
            // Passes length - 2 as the count, which is exactly the bytes added so far. This uses
            // CC.CRC16 rather than the local CRC16 that HeadBin uses.
            UInt16 crc = CC.CRC16(data, (UInt16)(length - 2));
            data.Add(Convert.ToByte(crc >> 8 & 0xFF));
            data.Add(Convert.ToByte(crc & 0xFF));
            CC.SendBinData(agv, data.ToArray());
            // Progress is written both to the console and to the per-vehicle TX log, keyed by the
            // same frame index.
            Console.WriteLine("发送第" + agv.IndexBinNum.ToString() + "帧");
            Log.WriteLog_Lock("Log/TX/" + agv.ClientIP + ".log", "发送第" + agv.IndexBinNum.ToString() + "帧");
        }

    }
}

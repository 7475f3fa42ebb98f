/*
 * Numeric command codes for the vehicle protocol, passed as the command type alongside CarOrder's
 * JSON payloads. Most completion codes sit 0x64 above their request, for example CMD_move 0x000B
 * and CMD_moveDone 0x006F, or CMD_softEmergencyStop 0x002E and CMD_softEmergencyStopDone 0x0092.
 * Codes declared const can serve as switch case labels, while static readonly ones cannot, so
 * changing a declaration's kind affects where it can be matched.
 */
using System;

namespace AgvServer
{
    /// <summary>
    /// Holds only static codes; CarOrder passes them as CmdType.X, so no instance is needed.
    /// </summary>
    class CmdType
    {
        /// <summary>
        /// Used by both MoveOder overloads; its completion code CMD_moveDone is 0x6F, 0x64 higher.
        /// </summary>
        public static readonly UInt16 CMD_move = 0x000B;

        public static readonly UInt16 CMD_CarRotate = 0x000C;//车体旋转
        public static readonly UInt16 CMD_CarRotateDone = 0x0070;//车体旋转完成
        public static readonly UInt16 CMD_Charge = 0x000D;//充电
        public static readonly UInt16 CMD_ChargeDone = 0x0071;//充电
        public static readonly UInt16 CMD_Lift = 0x0010;//顶升控制
        public static readonly UInt16 CMD_LiftDone = 0x0074;


        public static readonly UInt16 CMD_ShelfRotate = 0x0011;//货架旋转
        public static readonly UInt16 CMD_ShelfRotateDone = 0x0075;//


        public static readonly UInt16 CMD_PointCalibration = 0x0018;//定位标定
        public static readonly UInt16 CMD_PointCalibrationDone = 0x007C;


        public static readonly UInt16 CMD_ShelfCalibration = 0x0019;//货架标定
        public static readonly UInt16 CMD_ShelfCalibrationDone = 0x007D;



        /// <summary>
        /// The register codes follow the heartbeat; each Done reply is one above its request,
        /// matching CarOrder's register replies.
        /// </summary>
        public const UInt16 CMD_Heartbeat = 0x0000;  //心跳
        public const UInt16 CMD_Register_Sync = 0x0001;  //注册同步
        public const UInt16 CMD_Register_Sync_Done = 0x0002;  //注册同步 
        public const UInt16 CMD_Register_Online = 0x0003;  //注册上线
        public const UInt16 CMD_Register_Online_Done = 0x0004;  //注册上线




        public const UInt16 CMD_ErrorMessage = 0x0009;  //错误信息


        //滚床滚动
        public const UInt16 CMD_RollerWork = 0x001E;
        /// <summary>
        /// CMD_RollerWork and CMD_RollerRoll are adjacent codes carrying identical payloads from
        /// CarOrder.
        /// </summary>
        public const UInt16 CMD_RollerRoll = 0x001F;



        public const UInt16 CMD_moveDone = 0x006F;
        //完成



        public static readonly UInt16 CMD_testMode = 0x0028;
        //测试模式
        public static readonly UInt16 CMD_TestModeMotorCtrl = 0x002B;
        //测试模式马达控制

        public const UInt16 CMD_TestModeReport = 0x0029;  //测试模式上报
        /// <summary>
        /// The test-mode remote, output and calibration codes follow 0x0028 in sequence up to
        /// 0x002e.
        /// </summary>
        public const UInt16 CMD_testModeRemoteCtrl = 0x002A;  //测试模式遥控命令下达
        public const UInt16 CMD_testModeDoCtrl = 0x002c;
        public const UInt16 CMD_calibrationParameters = 0x002d;
        public const UInt16 CMD_softEmergencyStop = 0x002e;
        public const UInt16 CMD_softEmergencyStopDone = 0x0092;
        public const UInt16 CMD_calibrationParametersDone = 0x0091;


        /// <summary>
        /// The workbin request 0x0032 pairs with CMD_workbin_done 0x0096, again 0x64 apart.
        /// </summary>
        public const UInt16 CMD_workbin = 0x0032;//机械手控制
        public const UInt16 CMD_workbin_done = 0x0096;//机械手控制

        /// <summary>
        /// Read requests and their responses are separate codes in the 0x00DD–0x00EB range.
        /// </summary>
        public static readonly UInt16 CMD_ReadUsedTime = 0x00DD;//读配置
        public const UInt16 CMD_ReceiveUsedTime = 0x00E7;  //读配置响应

        public static readonly UInt16 CMD_ReadNetWork = 0x00DE;//读配置
        public const UInt16 CMD_ReceiveNetWork = 0x00E8;  //读配置响应

        public static readonly UInt16 CMD_ReadAdmin = 0x00DF;//读配置
        public const UInt16 CMD_ReceiveModel = 0x00EA;  //读配置响应

        public static readonly UInt16 CMD_ReadModel = 0x00E0;//读配置
        public const UInt16 CMD_ReceiveControl = 0x00EB;  //读配置响应
        public static readonly UInt16 CMD_ReadControl = 0x00E1;//读配置

        /// <summary>
        /// Write and restart requests all share CMD_ResultDone (0x00F8) as their declared response
        /// code.
        /// </summary>
        public static readonly UInt16 CMD_WriteNetWork = 0x00F2;//写配置
        public static readonly UInt16 CMD_WriteModel = 0x00F4;//写配置
        public static readonly UInt16 CMD_WriteControl = 0x00F5;//写配置
        public static readonly UInt16 CMD_Restart = 0x00F6;//重启
        public const UInt16 CMD_ResultDone = 0x00F8;  //写配置响应

        /// <summary>
        /// 0xF0F0 lies outside every other range in this class.
        /// </summary>
        public const UInt16 CMD_WMS = 0xF0F0;  //WMS通用指令
    }
}

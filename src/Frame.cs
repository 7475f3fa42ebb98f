/*
 * Constants and parsing state for the binary frame that CarOrder's download methods build: a 0xFC
 * head, two length bytes, target and source addresses, a command byte, data and a two-byte CRC.
 * The FSM_ constants name those fields in order. The instance fields hold the decoded addresses,
 * command, CRC and length, the current FSM state and the collected bytes.
 */
using System;
using System.Collections.Generic;

namespace AgvServer
{
    class Frame
    {
        /// <summary>
        /// Decoded header and checksum fields of one frame, each held as UInt16 even though the
        /// address and command fields are single bytes on the wire.
        /// </summary>
        public UInt16 TargetAddr;
        public UInt16 SourceAddr;
        public UInt16 CMD;
        public UInt16 CRC16;



        /// <summary>
        /// The parser states, in the order the fields appear on the wire; FSM_DATA comes before the
        /// two CRC states.
        /// </summary>
        public const UInt16 FSM_HEAD = 0x00;
        public const UInt16 FSM_LENTH_H = 0x01;
        public const UInt16 FSM_LENTH_L = 0x02;
        public const UInt16 FSM_TARGET_ADDR = 0x03;
        public const UInt16 FSM_SOURCE_ADDR = 0x04;
        public const UInt16 FSM_CMD = 0x05;
        public const UInt16 FSM_DATA = 0x06;
        /// <summary>
        /// The CRC states use 0xFE and 0xFF, leaving the values between FSM_DATA and them unused.
        /// </summary>
        public const UInt16 FSM_CRC_H = 0xFE;
        public const UInt16 FSM_CRC_L = 0xFF;
        /// <summary>
        /// Status flag values, separate from the FSM states.
        /// </summary>
        public const byte FLAG_INIT = 0x00;
        public const byte FLAG_FREE = 0x01;
        public const byte FLAG_BUSY = 0x02;
        public const byte FLAG_FINISH = 0x03;
        public const byte FLAG_ERROR = 0x04;
        public const byte FLAG_OVERSTEP = 0x05;


        /// <summary>
        /// First byte of every download frame CarOrder builds.
        /// </summary>
        public const byte CODE_HEAD = 0xFC;



        public const byte ADDR_NONE = 0x00;
        public const byte ADDR_ALL = 0xFF;
        public const byte ADDR_MAIN = 0x01;
        public const byte ADDR_SUB = 0x02;
        public const byte ADDR_PC = 0x03;
        /// <summary>
        /// ADDR_LOCAL has the same value as ADDR_PC (0x03), the source address in CarOrder's
        /// download frames.
        /// </summary>
        public const byte ADDR_LOCAL = 0x03;




        public const byte CMD_NONE = 0x00;


        /// <summary>
        /// CMD_DOWNLOAD_START, CMD_DOWNLOAD_DATA and CMD_BIN are the command bytes that HeadBin,
        /// SednBuffBinDate and EntryBin write.
        /// </summary>
        public const byte CMD_DOWNLOAD_START = 0x01;
        public const byte CMD_DOWNLOAD_DATA = 0x02;
        public const byte CMD_REBOOT = 0x03;
        public const byte CMD_BOOTLOAD = 0x04;
        public const byte CMD_BIN = 0x05;

        public const byte ACK_WELL = 0x00;
        public const byte ACK_DATA = 0x01;
        public const byte ACK_NONE = 0x02;
        public const byte ACK_EXE = 0x03;




        //长成员变量
        public UInt16 FSM = FSM_HEAD;
        /// <summary>
        /// Timing fields; IntervalLimitMs starts at 50.
        /// </summary>
        public int TimePoint = 0;
        public UInt16 IntervalLimitMs = 50;
        /// <summary>
        /// Holds the frame's length field.
        /// </summary>
        public UInt16 Lenth = 0;  //数据长度


        /// <summary>
        /// Collects the bytes of the frame.
        /// </summary>
        public List<byte> ListByte = new List<byte>();








    }
}

/*
 * Holds the progress of sending one binary file to a vehicle's IP in numbered blocks, starting at
 * block 0.
 */
using System;

namespace AgvServer
{
    class AgvUpdateMes
    {
        public string ClientIp = null;   //传输到小车的ip
        public byte[] BuffList = null;   //要传输的二进制文件
        public UInt16 BinNum = 0;      //二进制文件的数据块数量
        public UInt16 IndexNum = 0;    //传输的二进制文件的数据块的序号，从0开始。
        /// <summary>
        /// Set when the object is created, so the timeout clock starts before any block succeeds.
        /// </summary>
        public DateTime LastBinSucceed = DateTime.Now; //最近一次传输的数据块成功地时间，用于检查超时

        public AgvUpdateMes(string ip, byte[] buff, ushort num)
        {
            ClientIp = ip;
            BuffList = buff;
            BinNum = num;
        }
    }
}

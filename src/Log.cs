/*
 * Appends a timestamp line and then the text, each ended by CRLF, to a file. Nothing is written
 * while CC.LogState is false. WriteLog_Lock holds one static write lock and swallows every error.
 * Writrlog writes without the lock. WriteError forwards to the locked path.
 */
using System;
using System.Threading;

namespace AgvServer
{
    class Log
    {
        static ReaderWriterLockSlim LogWriteLock = new ReaderWriterLockSlim();

        public static void WriteLog_Lock(string logFilePath, string text)
        {
            try{
                //获得写入锁
                if (CC.LogState == false) return;
                LogWriteLock.EnterWriteLock();
                DateTime dt = DateTime.Now;
                // 写日志
                System.IO.File.AppendAllText(logFilePath, dt.ToString() + "\r\n" + text + "\r\n");

            }catch (Exception){
            }finally{
                // The early return and a failed EnterWriteLock both reach here without holding the
                // lock, and releasing an unheld lock would throw.
                if (LogWriteLock.IsWriteLockHeld)
                    LogWriteLock.ExitWriteLock();
            }
        }

        public static void Writrlog(string logFilePath, string text)
        {
            if (CC.LogState == false) return;
            DateTime dt = DateTime.Now;
            // 写日志
            System.IO.File.AppendAllText(logFilePath, dt.ToString() + "\r\n" + text + "\r\n");
        }

        public static void WriteError(string logFilePath, string text)
        {
            DateTime dt = DateTime.Now;
            // 写日志
            WriteLog_Lock(logFilePath, text);
        }
    }
}

/*
 * Starts the Windows Forms application with the RoboDemo form after routing unhandled exceptions
 * to log files.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace AgvServer
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Handles exceptions on the UI thread. Only the message is logged, without a stack
            // trace.
            Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
            // Handles exceptions from any other thread. The full ToString, including the stack
            // trace, goes to a separate file.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RoboDemo());
        }
        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Log.WriteError("Log/ErrorChildThread.log", e.ExceptionObject.ToString());
        }
        private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Log.WriteError("Log/ErrorMainThread.log", e.Exception.Message);
        }
    }
}

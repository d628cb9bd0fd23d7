/*
 * Event data for a process exit: the process, any exception raised while calling its methods, and
 * a settable flag marking a timeout.
 */
using System;
using System.Diagnostics;


namespace CytaTro.Server.DraroTec.Desktop
{
   internal sealed class ProcessExitEventArgs : EventArgs
    {
        internal ProcessExitEventArgs(Process process, Exception error)
        {
            this.Process = process;
            this.Error = error;
        }

        public Process Process { get; }

        // 如果运行Process对象中的方法时（比如process.WaitForExit())产生异常，则这个属性是该异常
        public Exception Error { get; }

        // 表明Process对象里的方法运行是否超时
        public bool IsTimeout { get; set; } = false;
    }
}

using System;
using System.Windows.Forms;

namespace JallaVik.FaxManNet
{
    public enum FaxLog
    {
        Pending = (int)LogType.Pending,
        Sending = (int)LogType.Sending,
        Complete = (int)LogType.Complete,
        Failed = (int)LogType.Failed,
        Received = (int)LogType.Received
    }
    
    enum LogType 
    {
        Pending = 1,
        Sending = 2,
        Failed = 8,
        Complete = 4,
        Received = 16,
        Query = 32
    }
    
    /// <summary>
    /// Device flags for FaxDevice
    /// </summary>
    [FlagsAttribute]
    enum PortFlags : short
    {
        /// <summary>
        /// Port sends
        /// </summary>
        Send = 0x0001,
        /// <summary>
        /// Port receives
        /// </summary>
        Recv = 0x0002,
        /// <summary>
        /// Port is busy sending
        /// </summary>
        Sending = 0x0004,
        /// <summary>
        /// Port is busy receiving
        /// </summary>
        Receiving = 0x0008,
        /// <summary>
        /// Port supports class 1
        /// </summary>
        Class1 = 0x0010,
        /// <summary>
        /// Port supports class 2
        /// </summary>
        Class2 = 0x0020,
        /// <summary>
        /// Port supports class 2.0 (IS-TR version)
        /// </summary>
        Class20 = 0x0040,
        /// <summary>
        /// Port supports class 2.1 (final spec)
        /// </summary>
        Class21 = 0x0080,
        /// <summary>
        /// Port is a multi-tech modem
        /// </summary>
        Class10 = 0x0100,
        /// <summary>
        /// Port is busy, or otherwise unavailable
        /// </summary>
        Busy = Sending | Receiving
    }
    
}

using System.Collections.Generic;

namespace NetTestTool
{
    /// <summary>
    /// Root settings object; NeedTest picks which test runs, and only the matching Tcp or Ads
    /// section is needed for that run.
    /// </summary>
    public class ConfigInfo
    {
        /// <summary>
        /// 需要进行的配置:tcp/scp
        /// </summary>
        public string NeedTest { get; set; }
        /// <summary>
        /// tcp设备参数
        /// </summary>
        public TcpInfo Tcp { get; set; }

        public AdsInfo Ads { get; set; }
    }

    public class TcpInfo
    {
        /// <summary>
        /// Addresses checked each cycle using CycleTime and TimeOut below.
        /// </summary>
        public IList<string> IpPool { get; set; }
        /// <summary>
        /// 循环周期时间/单位毫秒
        /// </summary>
        public int CycleTime { get; set; }
        /// <summary>
        /// 读/写/连接超时时间/单位毫秒
        /// </summary>
        public int TimeOut { get; set; }
    }

    public class AdsDeviceInfo
    {
        public string NetId { get; set; }
        public int port { get; set; }
        public string Mode { get; set; }
        /// <summary>
        /// Read and write lists are per device, so each PLC is checked with its own variables.
        /// </summary>
        public IList<string> readPool { get; set; }
        public IList<string> writePool { get; set; }
    }

    public class AdsInfo
    {
        /// <summary>
        /// Each device carries its own NetId and port, while timing settings below apply to every
        /// device in the pool.
        /// </summary>
        public IList<AdsDeviceInfo> DevicePool { get; set; }

        /// <summary>
        /// 读写循环周期时间/单位毫秒
        /// </summary>
        public int CycleTime { get; set; }
        /// <summary>
        /// PLC与PLC/PLC与PC/PLC与HMI/读/写/连接-超时时间/单位毫秒
        /// </summary>
        public int TimeOut { get; set; }
        /// <summary>
        /// 两次读写之间的时间间隔/单位毫秒
        /// </summary>
        public int DelayBetweenRW { get; set; }
        /// <summary>
        /// 记录读写用时/单位微秒
        /// </summary>
        public int SlowRecord { get; set; }
        /// <summary>
        /// 单次记录最大曲线点数
        /// </summary>
        public int CurveMaxPoints { get; set; }
    }
}

using System.IO;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NetTestTool
{
    /// <summary>
    /// Root settings object; NeedTest picks which test runs, and only the matching Tcp or Ads
    /// section is needed for that run.
    /// </summary>
    public class ConfigInfo 
    {
        /// <summary>
        /// [开启]选择测试工具
        /// 需要进行的配置:tcp/scp
        /// </summary>
        public string NeedTest { get; set; }

        /// <summary>
        /// [开启]Tcp可以选择测试的IP地址
        /// tcp设备参数
        /// </summary>
        public TcpInfo Tcp { get; set; }

        /// <summary>
        /// [开启]Ads可以选择测试的Device
        /// </summary>
        public AdsInfo Ads { get; set; }
    }

    public class TcpInfo
    {
        /// <summary>
        /// [开启]可以选择测试的Ip列表
        /// Addresses checked each cycle using CycleTime and TimeOut below.
        /// </summary>
        public IList<string> IpPool { get; set; }

        /// <summary>
        /// [开启]Tcp Cycle Time
        /// 循环周期时间/单位毫秒
        /// </summary>
        public int CycleTime { get; set; }

        /// <summary>
        /// [开启]Tcp TimeOut
        /// 读/写/连接超时时间/单位毫秒
        /// </summary>
        public int TimeOut { get; set; }
    }

    public class AdsDeviceInfo
    {
        /// <summary>
        /// [开启]Ads远程设备netId
        /// </summary>
        public string NetId { get; set; }

        /// <summary>
        /// [开启]Ads远程设备port
        /// </summary>
        public int port { get; set; }

        /// <summary>
        /// [开启]Ads uniCast or multiCast
        /// </summary>
        public string Mode { get; set; }

        /// <summary>
        /// [开启]readOnly name list
        /// Read and write lists are per device, so each PLC is checked with its own variables.
        /// </summary>
        public IList<string> readPool { get; set; }

        /// <summary>
        /// [开启]writeOnly name list
        /// </summary>
        public IList<string> writePool { get; set; }
    }

    public class AdsInfo
    {
        /// <summary>
        /// [开启]可以选择测试的Device
        /// Each device carries its own NetId and port, while timing settings below apply to every
        /// device in the pool.
        /// </summary>
        public IList<AdsDeviceInfo> DevicePool { get; set; }

        /// <summary>
        /// [开启]Ads Cycle Time
        /// 读写循环周期时间/单位毫秒
        /// </summary>
        public int CycleTime { get; set; }

        /// <summary>
        /// [开启]Ads TimeOut
        /// PLC与PLC/PLC与PC/PLC与HMI/读/写/连接-超时时间/单位毫秒
        /// </summary>
        public int TimeOut { get; set; }

        /// <summary>
        /// [开启]Ads Delay Between RW
        /// 两次读写之间的时间间隔/单位毫秒
        /// </summary>
        public int DelayBetweenRW { get; set; }

        /// <summary>
        /// [开启]Ads Slow Log Duration
        /// 记录读写用时/单位微秒
        /// </summary>
        public int SlowRecord { get; set; }

        /// <summary>
        /// [开启]Ads curvePoints max
        /// 单次记录最大曲线点数
        /// </summary>
        public int CurveMaxPoints { get; set; }
    }

    /// <summary>
    /// 全局配置
    /// </summary>
    public class SysConfig
    {
        public SysConfig(string Path)
        {
            // File errors such as a missing path are not caught, so the constructor throws.
            // Malformed JSON throws from DeserializeObject.
            string ConfigContent = File.ReadAllText(Path);
            // Newtonsoft.Json matches JSON keys to these properties case-insensitively. Keys it
            // cannot match are ignored, and properties with no key keep their defaults: null for
            // lists and objects, 0 for ints. Callers must check Tcp, Ads and the pools for null.
            // Content of just "null" yields a null ConfigData.
            _config = JsonConvert.DeserializeObject<ConfigInfo>(ConfigContent);
        }

        private ConfigInfo _config;

        /// <summary>
        /// The same instance is returned every time and is never reloaded. Edits made through it
        /// are seen by every holder.
        /// </summary>
        public ConfigInfo ConfigData
        {
            get { return _config; }
        }
    }
}

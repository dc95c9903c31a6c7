using System.IO;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NetTestTool
{
    public class ConfigInfo 
    {
        /// <summary>
        /// [开启]选择测试工具
        /// </summary>
        public string NeedTest { get; set; }

        /// <summary>
        /// [开启]Tcp可以选择测试的IP地址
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
        /// </summary>
        public IList<string> IpPool { get; set; }

        /// <summary>
        /// [开启]Tcp Cycle Time
        /// </summary>
        public int CycleTime { get; set; }

        /// <summary>
        /// [开启]Tcp TimeOut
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
        /// </summary>
        public IList<AdsDeviceInfo> DevicePool { get; set; }

        /// <summary>
        /// [开启]Ads Cycle Time
        /// </summary>
        public int CycleTime { get; set; }

        /// <summary>
        /// [开启]Ads TimeOut
        /// </summary>
        public int TimeOut { get; set; }

        /// <summary>
        /// [开启]Ads Delay Between RW
        /// </summary>
        public int DelayBetweenRW { get; set; }

        /// <summary>
        /// [开启]Ads Slow Log Duration
        /// </summary>
        public int SlowRecord { get; set; }

        /// <summary>
        /// [开启]Ads curvePoints max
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

/*
 * Loads the configuration file named by the first command-line argument through SysConfig and
 * prints its ConfigData as indented JSON.
 */
using System;
using Newtonsoft.Json;

namespace NetTestTool
{
    /// <summary>
    /// 示例:读取第一个参数指定的配置文件并打印
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            ConfigInfo config = new SysConfig(args[0]).ConfigData;
            Console.WriteLine(JsonConvert.SerializeObject(config, Formatting.Indented));
        }
    }
}

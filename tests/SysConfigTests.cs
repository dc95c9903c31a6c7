/*
 * Tests that write JSON to temporary files and check what SysConfig.ConfigData holds after loading
 * them. One test checks that the Tcp and Ads sections map field by field, including each device's
 * read and write lists. The other covers a missing section, a literal null document, a missing
 * file and malformed JSON.
 */
using System.IO;
using Newtonsoft.Json;
using Xunit;

namespace NetTestTool
{
    public class SysConfigTests
    {
        /// <summary>
        /// Each call creates a new, uniquely named temporary file, fills it with content and
        /// returns its path for SysConfig.
        /// </summary>
        private static string WriteConfig(string content)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void LoadsTcpAndAdsSections()
        {
            // The lowercase needtest key and the extra Unknown key are deliberate: the assertions
            // expect NeedTest to be filled and the unknown key to be ignored.
            string path = WriteConfig(@"{
                ""needtest"": ""ads"",
                ""Unknown"": 1,
                ""Tcp"": { ""IpPool"": [""127.0.0.1"", ""127.0.0.2""], ""CycleTime"": 100, ""TimeOut"": 50 },
                ""Ads"": {
                    ""DevicePool"": [
                        { ""NetId"": ""127.0.0.1.1.1"", ""port"": 851, ""Mode"": ""uniCast"", ""readPool"": [""A.r""], ""writePool"": [""A.w""] },
                        { ""NetId"": ""127.0.0.1.1.2"", ""port"": 852, ""Mode"": ""multiCast"", ""readPool"": [""B.r1"", ""B.r2""], ""writePool"": [] }
                    ],
                    ""CycleTime"": 200, ""TimeOut"": 60, ""DelayBetweenRW"": 5, ""SlowRecord"": 900, ""CurveMaxPoints"": 300
                }
            }");

            ConfigInfo config = new SysConfig(path).ConfigData;

            Assert.Equal("ads", config.NeedTest);
            Assert.Equal(new[] { "127.0.0.1", "127.0.0.2" }, config.Tcp.IpPool);
            Assert.Equal(100, config.Tcp.CycleTime);
            Assert.Equal(50, config.Tcp.TimeOut);
            Assert.Equal(2, config.Ads.DevicePool.Count);
            AdsDeviceInfo first = config.Ads.DevicePool[0];
            Assert.Equal("127.0.0.1.1.1", first.NetId);
            Assert.Equal(851, first.port);
            Assert.Equal("uniCast", first.Mode);
            Assert.Equal(new[] { "A.r" }, first.readPool);
            Assert.Equal(new[] { "A.w" }, first.writePool);
            AdsDeviceInfo second = config.Ads.DevicePool[1];
            Assert.Equal(852, second.port);
            Assert.Equal(new[] { "B.r1", "B.r2" }, second.readPool);
            // An empty JSON array is expected to load as an empty list, not null.
            Assert.Empty(second.writePool);
            Assert.Equal(200, config.Ads.CycleTime);
            Assert.Equal(60, config.Ads.TimeOut);
            Assert.Equal(5, config.Ads.DelayBetweenRW);
            Assert.Equal(900, config.Ads.SlowRecord);
            Assert.Equal(300, config.Ads.CurveMaxPoints);
        }

        [Fact]
        public void FollowsLoadingRules()
        {
            // With no Ads key, Ads stays null, and a Tcp section without IpPool leaves IpPool
            // null.
            ConfigInfo tcpOnly = new SysConfig(WriteConfig(@"{ ""NeedTest"": ""tcp"", ""Tcp"": { ""CycleTime"": 1 } }")).ConfigData;
            Assert.Null(tcpOnly.Ads);
            Assert.Null(tcpOnly.Tcp.IpPool);

            // A document that is just the literal null yields a null ConfigData rather than an
            // exception.
            Assert.Null(new SysConfig(WriteConfig("null")).ConfigData);

            // A random file name in the temp folder is assumed not to exist, so the constructor is
            // expected to throw FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => new SysConfig(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())));
            // The unquoted value tcp is invalid JSON, so the Newtonsoft reader exception is
            // expected to escape the constructor.
            Assert.Throws<JsonReaderException>(() => new SysConfig(WriteConfig(@"{ ""NeedTest"": tcp }")));
        }
    }
}

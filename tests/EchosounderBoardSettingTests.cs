/*
 * Checks how echosounderBoardSetting decodes the device's "s" settings reply. The replies are
 * built by hand so that each field's bytes can be chosen. The second test checks that comparing
 * settings skips CRC and that a deep clone shares no state with its source.
 */
using Xunit;
using zenvofen;

namespace tests
{
    public class EchosounderBoardSettingTests
    {
        /// <summary>
        /// An "s" reply of 59 characters with the given big-endian numbers, each at its index.
        /// </summary>
        static string reply(params (int at, int length, long value)[] numbers)
        {
            char[] settings = new char[59];
            settings[0] = 's';
            foreach (var n in numbers)
                for (int i = n.length - 1, value = (int)n.value; i >= 0; i--, value >>= 8)
                    settings[n.at + i] = (char)(value & 0xFF);
            return new string(settings);
        }

        [Fact]
        public void UpdateSettingsFromES_ScalesAndCaps()
        {
            echosounderBoardSetting setting = new echosounderBoardSetting();
            Assert.True(setting.updateSettingsFromES(reply((3, 2, 40), (5, 4, 1000), (13, 4, 3000000), (21, 4, 6000), (29, 2, 100), (31, 2, 1500), (37, 1, '1'), (54, 1, '1'), (56, 1, '3'))));
            Assert.Equal(32, setting.pingCnt);
            Assert.Equal(150u, setting.frequency);
            Assert.Equal(8, setting.staticGain);
            Assert.Equal(15, setting.maxDepth);
            Assert.Equal(3, setting.blanking);
            Assert.Equal('1', setting.autoManual);
            Assert.Equal(10, setting.maxPingPerSec);
            // A '1' in the pinging byte reads as pingEnable 0, and the '0' in the second reply
            // reads as 1.
            Assert.Equal(0, setting.pingEnable);
            Assert.Equal(3, setting.baudRS232);

            Assert.True(setting.updateSettingsFromES(reply((5, 4, 1000), (54, 1, '0'))));
            // Fields the second reply leaves out are zero bytes, and with those pingCnt reads 1.
            Assert.Equal(1, setting.pingCnt);
            Assert.Equal(1, setting.pingEnable);
        }

        [Fact]
        public void CompareSettingsIgnoresCRCAndDeepCloneIsIndependent()
        {
            echosounderBoardSetting setting = new echosounderBoardSetting();
            setting.updateSettingsFromES(reply((5, 4, 750), (31, 2, 1500)));
            echosounderBoardSetting copy = echosounderBoardSetting.DeepClone(setting);

            // Only the copy changes. A different CRC must still compare equal, a different draft
            // must not, and the source's draft stays 0.
            copy.CRC = 99;
            Assert.True(copy.compareSettings(setting));
            copy.draft = 120;
            Assert.False(copy.compareSettings(setting));
            Assert.Equal(0, setting.draft);
        }
    }
}

/*
 * Decodes a fixed 59-character settings string into the public fields of echosounderBoardSetting,
 * treating each character as one byte and joining pairs or quads big-endian through readWORD and
 * readDWORD. Several values are rescaled as they are stored. maxDepth and blanking are not read at
 * all but derived from velocity and the rescaled times. DeepClone makes an independent copy by a
 * serializer round trip, and compareSettings checks two decoded copies field by field.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace zenvofen
{
    [Serializable()]
    public class echosounderBoardSetting
    {
        /// <summary>
        /// Read from characters 1 and 2, but compareSettings does not compare it.
        /// </summary>
        public UInt16 CRC;
        public UInt16 pingCnt;
        /// <summary>
        /// Holds 150000 divided by the raw value, not the raw value itself.
        /// </summary>
        public UInt32 frequency;
        public UInt32 deadTime_us;
        public UInt32 muteTime_us;
        /// <summary>
        /// After decoding, this and muteSettleTime_us hold the raw value divided by 150 with
        /// integer division, and maxDepth and blanking are computed from those scaled values.
        /// </summary>
        public UInt32 totalSampleTime_us;
        public UInt32 sampleTime_us;
        public UInt32 muteSettleTime_us;
        public UInt32 pingGap_ms;
        public UInt16 staticGain;
        public UInt32 velocity;
        public UInt16 draft;
        public UInt16 index;
        public UInt16 autoManual;
        public UInt16 pingPerSec;
        public UInt16 maxPingPerSec;
        public UInt16 tvg;
        public UInt16 detectedRgnCntMax;
        public UInt16 detectedMax;
        public UInt16 maxIntensityCompare;
        public UInt16 maxIntensityHighCountValue;
        public UInt16 hiVoltageCountMax;
        public UInt16 avgIntensityHighCntValue;
        public UInt16 detLvl;
        public char outputFormat;
        public UInt16 pingEnable;
        public UInt16 baudRS232;
        public UInt16 portSelect;
        public UInt16 baudRS422;
        /// <summary>
        /// Derived rather than read: set together with blanking at the end of updateSettingsFromES.
        /// </summary>
        public int maxDepth;
        public int blanking;

        /// <summary>
        /// Returns false and leaves every field unchanged when the string is not exactly 59
        /// characters. Otherwise it overwrites every field except deadTime_us. Character 0 is never
        /// read, since decoding starts at index 1.
        /// </summary>
        public bool updateSettingsFromES(String settings)
        {
            if (settings.Length != 59)
            {
                MessageBox.Show("Error reading setting");
                return false;
            }


            char[] settingChars = settings.ToCharArray();
            this.CRC = readWORD(settingChars[1], settingChars[2]);
            this.pingCnt = readWORD(settingChars[3], settingChars[4]);
            // The stored count is the raw value plus one, capped at 32: raw 5 gives 6, while raw
            // 40 gives 41 and is then capped to 32.
            this.pingCnt++;
            if (this.pingCnt > 32) this.pingCnt = 32;
            this.frequency = readDWORD(settingChars[5], settingChars[6], settingChars[7], settingChars[8]);
            this.frequency = 150000 / this.frequency;
            this.muteTime_us = readDWORD(settingChars[9], settingChars[10], settingChars[11], settingChars[12]);
            this.totalSampleTime_us = readDWORD(settingChars[13], settingChars[14], settingChars[15], settingChars[16]);
            this.sampleTime_us = readDWORD(settingChars[17], settingChars[18], settingChars[19], settingChars[20]);
            this.muteSettleTime_us = readDWORD(settingChars[21], settingChars[22], settingChars[23], settingChars[24]);
            this.pingGap_ms = readDWORD(settingChars[25], settingChars[26], settingChars[27], settingChars[28]);
            this.staticGain = readWORD(settingChars[29], settingChars[30]);
            // Integer division comes before the offset: raw 45 gives 45 / 10 = 4, and 4 - 2 = 2.
            this.staticGain = (UInt16)((this.staticGain / 10) - 2);
            this.velocity = readWORD(settingChars[31], settingChars[32]);
            this.draft = readWORD(settingChars[33], settingChars[34]);
            this.index = readWORD(settingChars[35], settingChars[36]);
            // These single characters are stored as their character codes with no digit
            // conversion, unlike the baud and port fields further down.
            this.autoManual = settingChars[37];
            this.pingPerSec = settingChars[38];
            this.tvg = settingChars[39];
            this.detectedRgnCntMax = readWORD(settingChars[40], settingChars[41]);
            this.detectedMax = readWORD(settingChars[42], settingChars[43]);
            this.maxIntensityCompare = readWORD(settingChars[44], settingChars[45]);
            this.maxIntensityHighCountValue = readWORD(settingChars[46], settingChars[47]);
            this.hiVoltageCountMax = readWORD(settingChars[48], settingChars[49]);
            this.avgIntensityHighCntValue = readWORD(settingChars[50], settingChars[51]);
            this.maxPingPerSec = settingChars[52];
            // A zero rate is replaced by a default of 10.
            if (this.maxPingPerSec == 0) this.maxPingPerSec = 10;
            this.detLvl = settingChars[53];
            this.pingEnable = settingChars[54];
            this.outputFormat = settingChars[55];
            // Subtracting 0x30 turns an ASCII digit into its number, so '3' becomes 3.
            this.baudRS232 = (UInt16)(settingChars[56] - 0x30);
            this.portSelect = (UInt16)(settingChars[57] - 0x30); 
            this.baudRS422 = (UInt16)(settingChars[58] - 0x30);
            // The mapping is inverted: the character '1' yields 0 and any other character yields
            // 1.
            if (pingEnable == 0x31) pingEnable = 0; else pingEnable = 1;
            // These divisions must run before the depth and blanking math below, which uses the
            // scaled values.
            totalSampleTime_us /= 150;
            muteSettleTime_us /= 150;
            double mathValue;
            // The product is taken as a double so that velocity times the time cannot overflow
            // UInt32. Example: velocity 1500 and raw total 600000 scale to 4000, and 1500 * 4000 /
            // 2000000 = 3. Math.Round with zero digits rounds midpoints to even, so 2.5 would give
            // 2.
            mathValue = (double)velocity * totalSampleTime_us;
            this.maxDepth = (int)Math.Round((mathValue / 2000000), 0);
            // Example: velocity 1500 and raw settle time 30000 scale to 200, and 1500 * 200 /
            // 20000 = 15.
            mathValue = (double)velocity * muteSettleTime_us;
            this.blanking = (int)Math.Round((mathValue / 20000), 0);
           
            return true;
        }

        /// <summary>
        /// Big-endian: the first character is the high byte, so characters 0x01 and 0x2C give
        /// 0x012C = 300.
        /// </summary>
        UInt16 readWORD(char charToRead0, char charToRead1)
        {
            UInt16 bytesRead = charToRead0;
            bytesRead = (UInt16)((bytesRead << 8) | charToRead1);
            return bytesRead;
        }

        /// <summary>
        /// Same big-endian joining over four characters, with the first character as the highest
        /// byte.
        /// </summary>
        UInt32 readDWORD(char charToRead0, char charToRead1, char charToRead2,char charToRead3)
        {
            UInt32 bytesRead = charToRead0;
            bytesRead = ((bytesRead << 8) | charToRead1);
            bytesRead = ((bytesRead << 8) | charToRead2);
            bytesRead = ((bytesRead << 8) | charToRead3);
            return bytesRead;
        }

        /// <summary>
        /// Writes obj to a memory stream with DataContractSerializer and reads it back, so the
        /// result is a new object graph built from the serialized data. Position is reset to 0
        /// because reading would otherwise start where writing ended.
        /// </summary>
        public static T DeepClone<T>(T obj)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                var serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(T));
                serializer.WriteObject(ms, obj);
                ms.Position = 0;

                return (T)serializer.ReadObject(ms);
            }
        }

        /// <summary>
        /// Returns false at the first field that differs. It returns true only when every field
        /// except CRC matches, including the derived maxDepth and blanking.
        /// </summary>
        public Boolean compareSettings(echosounderBoardSetting otherCopy)
        {
            if (this.pingCnt != otherCopy.pingCnt)
                return false;
            if (this.frequency != otherCopy.frequency)
                return false;
            if (this.deadTime_us != otherCopy.deadTime_us)
                return false;
            if (this.muteTime_us != otherCopy.muteTime_us)
                return false;
            if (this.totalSampleTime_us != otherCopy.totalSampleTime_us)
                return false;
            if (this.sampleTime_us != otherCopy.sampleTime_us)
                return false;
            if (this.muteSettleTime_us != otherCopy.muteSettleTime_us)
                return false;
            if (this.pingGap_ms != otherCopy.pingGap_ms)
                return false;
            if (this.staticGain != otherCopy.staticGain)
                return false;
            if (this.velocity != otherCopy.velocity)
                return false;
            if (this.draft != otherCopy.draft)
                return false;
            if (this.index != otherCopy.index)
                return false;
            if (this.autoManual != otherCopy.autoManual)
                return false;
            if (this.pingPerSec != otherCopy.pingPerSec)
                return false;
            if (this.maxPingPerSec != otherCopy.maxPingPerSec)
                return false;
            if (this.tvg != otherCopy.tvg)
                return false;
            if (this.detectedRgnCntMax != otherCopy.detectedRgnCntMax)
                return false;
            if (this.detectedMax != otherCopy.detectedMax)
                return false;
            if (this.maxIntensityCompare != otherCopy.maxIntensityCompare)
                return false;
            if (this.maxIntensityHighCountValue != otherCopy.maxIntensityHighCountValue)
                return false;
            if (this.hiVoltageCountMax != otherCopy.hiVoltageCountMax)
                return false;
            if (this.avgIntensityHighCntValue != otherCopy.avgIntensityHighCntValue)
                return false;
            if (this.detLvl != otherCopy.detLvl)
                return false;
            if (this.outputFormat != otherCopy.outputFormat)
                return false;
            if (this.pingEnable != otherCopy.pingEnable)
                return false;
            if (this.baudRS232 != otherCopy.baudRS232)
                return false;
            if (this.portSelect != otherCopy.portSelect)
                return false;
            if (this.baudRS422 != otherCopy.baudRS422)
                return false;
            if (this.maxDepth != otherCopy.maxDepth)
                return false;
            if (this.blanking != otherCopy.blanking)
                return false;
            return true;

        }

    }
}

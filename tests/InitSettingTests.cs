/*
 * xUnit tests that round-trip SettingVal and CorrectionVal through an XML file and check their
 * defaults and Init resets. SaveAndLoad serializes a value into a fresh temporary folder, captures
 * the written text so tests can inspect the markup, reads it back and removes the folder.
 * AssertDefaults checks both array lengths and that each entry holds the default constant.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Xunit;

namespace Oscilloscope
{
    /// <summary>
    /// 初期設定値のテスト
    /// </summary>
    public class InitSettingTests
    {
        //--------------------------
        // 初期ファイルへ保存して読込
        // 【引数】1.設定値 2.保存したXML
        // 【戻値】読込んだ設定値
        //--------------------------
        private static T SaveAndLoad<T>(T p_val, out string p_xml)
        {
            // A random folder name keeps runs apart, so the shared file name from Constants never
            // clashes between tests.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string path = Path.Combine(dir, Constants.INIT_FILE_NAME);
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            Directory.CreateDirectory(dir);
            try
            {
                using (StreamWriter writer = new StreamWriter(path))
                {
                    serializer.Serialize(writer, p_val);
                }
                // The writer is disposed first, so all text is flushed before it is read back.
                p_xml = File.ReadAllText(path);
                using (StreamReader reader = new StreamReader(path))
                {
                    return (T)serializer.Deserialize(reader);
                }
            }
            finally
            {
                // Runs even when serializing or reading throws, so no temporary folder is left
                // behind.
                Directory.Delete(dir, true);
            }
        }
        //--------------------------
        // 全チャンネルが既定値か
        //--------------------------
        private static void AssertDefaults(SettingVal p_setting, int p_ch_num)
        {
            Assert.Equal(p_ch_num, p_setting.calibration_a.Length);
            Assert.Equal(p_ch_num, p_setting.calibration_b.Length);
            Assert.All(p_setting.calibration_a, a => Assert.Equal(Constants.CALIBRATION_A_DEFAULT, a));
            Assert.All(p_setting.calibration_b, b => Assert.Equal(Constants.CALIBRATION_B_DEFAULT, b));
        }

        [Fact]
        public void SettingVal_DefaultsSaveLoadAndInit()
        {
            SettingVal setting = new SettingVal(3);
            AssertDefaults(setting, 3);

            setting.calibration_a[1] = 15.25;
            setting.calibration_b[2] = -0.5;
            string xml;
            SettingVal loaded = SaveAndLoad(setting, out xml);
            Assert.Equal(setting.calibration_a, loaded.calibration_a);
            Assert.Equal(setting.calibration_b, loaded.calibration_b);
            // Three channels give three CALIBRATION_A elements, so each array entry is written as
            // its own element.
            Assert.Equal(3, Regex.Matches(xml, "<CALIBRATION_A>").Count);

            // Init returns 0 and replaces the loaded arrays with two default entries, so the
            // channel count can shrink from 3 to 2.
            Assert.Equal(0, loaded.Init(2));
            AssertDefaults(loaded, 2);
        }

        [Fact]
        public void CorrectionVal_DefaultsSaveLoadAndInit()
        {
            CorrectionVal correction = new CorrectionVal();
            Assert.Equal(Constants.CALIBRATION_A_DEFAULT, correction.calibration_a);
            Assert.Equal(Constants.CALIBRATION_B_DEFAULT, correction.calibration_b);

            correction.calibration_a = 15.25;
            correction.calibration_b = -0.5;
            string xml;
            CorrectionVal loaded = SaveAndLoad(correction, out xml);
            Assert.Equal(15.25, loaded.calibration_a);
            Assert.Equal(-0.5, loaded.calibration_b);
            // The exact text checks that 15.25 is written with a period decimal separator and no
            // extra digits.
            Assert.Contains("<CALIBRATION_A>15.25</CALIBRATION_A>", xml);

            Assert.Equal(0, loaded.Init());
            Assert.Equal(Constants.CALIBRATION_A_DEFAULT, loaded.calibration_a);
            Assert.Equal(Constants.CALIBRATION_B_DEFAULT, loaded.calibration_b);
        }

        [Fact]
        public void SettingVal_NegativeChannelCountLeavesArraysNull()
        {
            SettingVal setting = new SettingVal(-1);
            Assert.Null(setting.calibration_a);
            Assert.Null(setting.calibration_b);

            setting = new SettingVal();
            // Init also returns 0 for a negative count, yet leaves both arrays null, as the
            // constructor does.
            Assert.Equal(0, setting.Init(-1));
            Assert.Null(setting.calibration_a);
            Assert.Null(setting.calibration_b);
        }
    }
}

/*
 * Loads per-channel calibration settings from an XML file beside the executable, or creates that
 * file with defaults for the channel count in the first argument. It then prints each channel's A
 * and B values and a default CorrectionVal as XML.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Oscilloscope
{
    /// <summary>
    /// 初期設定ファイルの使用例
    /// </summary>
    internal class Program
    {
        //--------------------------
        // メイン処理
        // 【引数】1.チャンネル数
        //--------------------------
        private static void Main(string[] args)
        {
            // int.Parse throws when the argument is missing or not an integer; the count matters
            // only when the file has to be created.
            int ch_num = int.Parse(args[0]);
            string path = Path.Combine(AppContext.BaseDirectory, Constants.INIT_FILE_NAME);
            XmlSerializer serializer = new XmlSerializer(typeof(SettingVal));
            SettingVal setting;

            //--------------------------
            // 初期ファイルがあれば読込、なければ既定値で作成
            //--------------------------
            if (File.Exists(path))
            {
                using (StreamReader reader = new StreamReader(path))
                {
                    setting = (SettingVal)serializer.Deserialize(reader);
                }
            }
            else
            {
                setting = new SettingVal(ch_num);
                using (StreamWriter writer = new StreamWriter(path))
                {
                    serializer.Serialize(writer, setting);
                }
            }

            //--------------------------
            // 設定値の表示
            //--------------------------
            Console.WriteLine(path);
            // The count comes from calibration_a, so calibration_b must hold at least as many
            // entries.
            for (int i = 0; i < setting.calibration_a.Length; i++)
            {
                Console.WriteLine("CH" + (i + 1) + ": A=" + setting.calibration_a[i] + " B=" + setting.calibration_b[i]);
            }
            new XmlSerializer(typeof(CorrectionVal)).Serialize(Console.Out, new CorrectionVal());
            Console.WriteLine();
        }
    }
}

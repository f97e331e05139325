/*
 * Holds shared fixed values: the default calibration slope and intercept, the frame layout and
 * marker bytes for received measurement data, and the name of the settings XML file.
 */
namespace Oscilloscope
{
    /// <summary>
    /// 定数定義
    /// </summary>
    internal static class Constants
    {
        //--------------------------
        // 初期ファイル関係
        //--------------------------
        public const double CALIBRATION_A_DEFAULT = 14.5;
        public const double CALIBRATION_B_DEFAULT = 0.0;

        //--------------------------
        // MEASURE系
        //--------------------------
        public const int MEASURE_DATA_BUFF_SIZE = 4000;
        /// <summary>
        /// A frame has two header bytes, matching the two header markers below, and one footer
        /// byte, matching the single footer marker, so these counts and the markers must change
        /// together.
        /// </summary>
        public const int MEASURE_RCV_DATA_HEADER_SIZE = 2;
        public const int MEASURE_RCV_DATA_FOOTER_SIZE = 1;
        public const int MEASURE_DATA_NUM = 2000;
        public const byte MEASUREMENT_HEADER1 = 0x53;//S
        public const byte MEASUREMENT_HEADER2 = 0x4D; //M
        public const byte MEASUREMENT_FOOTER1 = 0x45;//E

        //--------------------------
        // ファイル関係
        //--------------------------
        public const string INIT_FILE_NAME = "oscilloscope_init_setting.xml";
    }
}

/*
 * Defines XML-serializable calibration settings. SettingVal holds one slope and one intercept per
 * channel in two parallel arrays, and CorrectionVal holds a single pair. Both take their starting
 * values from the defaults in Constants, either when constructed or when Init is called. The
 * parameterless SettingVal constructor leaves both arrays null. That constructor is what
 * XmlSerializer uses, and it then fills the arrays from repeated CALIBRATION_A and CALIBRATION_B
 * elements. Objects built in code should use the channel-count constructor or call Init.
 */
using System;
using System.Xml.Serialization;

namespace Oscilloscope
{
    /// <summary>
    /// 初期設定値
    /// </summary>
    [Serializable]
    public class SettingVal
    {
        //--------------------------
        // 入力レンジ：±500mV基準スケール
        //--------------------------
        /// <summary>スケーリング傾き</summary><remarks>[Element name="CALIBRATION_A"]</remarks>
        [XmlElement("CALIBRATION_A")]
        public double[] calibration_a;
        /// <summary>スケーリング切片</summary><remarks>[Element name="CALIBRATION_B"]</remarks>
        [XmlElement("CALIBRATION_B")]
        public double[] calibration_b;

        //--------------------------
        // コンストラクタ
        //--------------------------
        public SettingVal()
        {
        }
        //--------------------------
        // コンストラクタ
        //--------------------------
        public SettingVal(int p_ch_num)
        {
            // A negative channel count makes the array allocation throw. The empty catch swallows
            // the exception, leaving calibration_a null. A count of zero gives empty arrays.
            try
            {
                calibration_a = new double[p_ch_num];
                calibration_b = new double[p_ch_num];
                // Every channel gets the default pair. For example, p_ch_num 2 gives calibration_a
                // {14.5, 14.5} and calibration_b {0.0, 0.0}.
                for (int i = 0; i < p_ch_num; i++)
                {
                    calibration_a[i] = Constants.CALIBRATION_A_DEFAULT;
                    calibration_b[i] = Constants.CALIBRATION_B_DEFAULT;
                }
            }
            catch ( Exception err )
            {
            }
        }
        //--------------------------
        // 初期化処理
        // 【引数】1.チャンネル数
        // 【戻値】0：正常終了
        //--------------------------
        public int Init(int p_ch_num)
        {
            // Init repeats the constructor's work. It replaces both arrays with new ones, so any
            // loaded calibration values are discarded. retVal stays 0 even if an allocation inside
            // the try fails.
            int retVal = 0;
            try
            {
                calibration_a = new double[p_ch_num];
                calibration_b = new double[p_ch_num];
                for (int i = 0; i < p_ch_num; i++)
                {
                    calibration_a[i] = Constants.CALIBRATION_A_DEFAULT;
                    calibration_b[i] = Constants.CALIBRATION_B_DEFAULT;
                }
            }
            catch (Exception err)
            {
            }

            return retVal;
        }
        //--------------------------
        // 終了処理
        // 【引数】なし
        // 【戻値】0：正常終了
        //--------------------------
        public int Dispose()
        {
            // Nothing is released and the arrays are left as they are, so this always returns 0.
            int retVal = 0;


            return retVal;
        }
    }
    /// <summary>
    /// 補正用設定値
    /// </summary>
    [Serializable]
    public class CorrectionVal
    {
        //--------------------------
        // 入力レンジ：±500mV基準スケール
        //--------------------------
        /// <summary>スケーリング傾き</summary><remarks>[Element name="CALIBRATION_A"]</remarks>
        [XmlElement("CALIBRATION_A")]
        public double calibration_a;
        /// <summary>スケーリング切片</summary><remarks>[Element name="CALIBRATION_B"]</remarks>
        [XmlElement("CALIBRATION_B")]
        public double calibration_b;
        //--------------------------
        // コンストラクタ
        //--------------------------
        public CorrectionVal()
        {
            // XmlSerializer calls this constructor before it assigns any CALIBRATION_A or
            // CALIBRATION_B elements it finds. A missing element therefore keeps 14.5 or 0.0.
            try
            {
                calibration_a = Constants.CALIBRATION_A_DEFAULT;
                calibration_b = Constants.CALIBRATION_B_DEFAULT;
            }
            catch (Exception err)
            {
            }
        }
        //--------------------------
        // 初期化処理
        // 【引数】なし
        // 【戻値】0：正常終了
        //--------------------------
        public int Init()
        {
            // Resets the pair to the defaults, which discards loaded values, and always returns 0.
            int retVal = 0;
            try
            {
                calibration_a = Constants.CALIBRATION_A_DEFAULT;
                calibration_b = Constants.CALIBRATION_B_DEFAULT;
            }
            catch (Exception err)
            {
            }

            return retVal;
        }
        //--------------------------
        // 終了処理
        // 【引数】なし
        // 【戻値】0：正常終了
        //--------------------------
        public int Dispose()
        {
            // Leaves both fields unchanged and only returns 0.
            int retVal = 0;

            return retVal;
        }
    }
}

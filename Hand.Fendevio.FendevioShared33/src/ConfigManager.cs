/*
 * Loads the program's settings once per process and hands them out through one shared
 * ConfigManager. The settings come from FendevioSetting.xml next to the application, deserialized
 * into a tree of Setting, then HoteiSetting, then PrintOption. If that file is absent, a default
 * Setting is used instead. Because the object is built only once, later edits to the file are not
 * seen until the process restarts.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Hand.Fendevio.FendevioCommon2
{
    /// <summary>
    /// 設定. 実行フォルダの FendevioSetting.xml (Setting の XML) から読み込み、ファイルがなければ既定値です.
    /// </summary>
    public class ConfigManager
    {
        /// <summary>
        /// 設定ファイル名.
        /// </summary>
        public const string SETTING_FILE = "FendevioSetting.xml";

        private static ConfigManager instance = null;

        private ConfigManager()
        {
            // BaseDirectory ties the lookup to the application's folder, so the current working
            // directory does not matter.
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SETTING_FILE);
            if (File.Exists(fileName))
            {
                using (FileStream stream = File.OpenRead(fileName))
                {
                    this.Setting = (Setting)new XmlSerializer(typeof(Setting)).Deserialize(stream);
                }
            }
            else
            {
                this.Setting = new Setting();
            }
        }

        /// <summary>
        /// 設定.
        /// </summary>
        public Setting Setting { get; private set; }

        /// <summary>
        /// 設定を返します. 初回に読み込みます.
        /// </summary>
        public static ConfigManager GetInstance()
        {
            if (instance == null)
            {
                // If deserializing throws, the exception propagates before the assignment, so
                // instance stays null and the next call tries the file again.
                instance = new ConfigManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// 設定の全体.
    /// </summary>
    public class Setting
    {
        /// <summary>
        /// The initializer lets a default Setting reach
        /// Setting.HoteiSetting.PrintOption.SokatuPrintStyle without nulls, reading 0.
        /// </summary>
        public HoteiSetting HoteiSetting { get; set; } = new HoteiSetting();
    }

    /// <summary>
    /// 法定の設定.
    /// </summary>
    public class HoteiSetting
    {
        public PrintOption PrintOption { get; set; } = new PrintOption();
    }

    /// <summary>
    /// 印刷の設定.
    /// </summary>
    public class PrintOption
    {
        /// <summary>
        /// 総括表の印刷方式. 1 は一行印刷です.
        /// </summary>
        public int SokatuPrintStyle { get; set; }
    }
}

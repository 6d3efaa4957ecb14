/*
 * Holds per-user settings kept between runs by the .NET settings system: a window position and
 * size, an execution priority number and a CSV folder path. Each property reads and writes the
 * base indexer under its own name, starting from the default in its attribute.
 */
using System.Configuration;

namespace Calranex.Unity.Connection.CallHandlerDataDump.My
{
    /// <summary>
    /// The user's settings: window place, CSV folder and execution priority, kept between runs.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one shared instance so its indexer can be used from more than one
        /// thread.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("0")]
        public int PosX { get { return (int)this["PosX"]; } set { this["PosX"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int PosY { get { return (int)this["PosY"]; } set { this["PosY"] = value; } }

        /// <summary>
        /// Both size values read 0 until something has been saved, since 0 is their default.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int SizeW { get { return (int)this["SizeW"]; } set { this["SizeW"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int SizeH { get { return (int)this["SizeH"]; } set { this["SizeH"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int ExecutionPriority { get { return (int)this["ExecutionPriority"]; } set { this["ExecutionPriority"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string CSVFolder { get { return (string)this["CSVFolder"]; } set { this["CSVFolder"] = value; } }
    }
}

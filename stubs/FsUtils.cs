// Stand-in for the EvviRex flight simulator utilities: the simulator versions and the stored
// simulator folders, written from what FXEditor calls.
using System.Configuration;
using System.IO;
using Microsoft.Win32;

namespace EvviRex.Utils.FS
{
    public enum FsVersion
    {
        FS2004,
        FSX,
        P3Dv1,
        P3Dv2,
        P3Dv3,
        P3Dv4,
        P3Dv5,
        P3Dv6
    }

    /// <summary>The simulator folders and the preferred version, kept across runs.</summary>
    public static class FsUtilsSettingsWrapper
    {
        private static readonly Store Settings = new Store();

        public static string Fs2004Path { get => Settings.Fs2004Path; set { Settings.Fs2004Path = value; Settings.Save(); } }
        public static string FsxPath { get => Settings.FsxPath; set { Settings.FsxPath = value; Settings.Save(); } }
        public static string P3DPath { get => Settings.P3DPath; set { Settings.P3DPath = value; Settings.Save(); } }
        public static string P3Dv2Path { get => Settings.P3Dv2Path; set { Settings.P3Dv2Path = value; Settings.Save(); } }
        public static string P3Dv3Path { get => Settings.P3Dv3Path; set { Settings.P3Dv3Path = value; Settings.Save(); } }
        public static string P3Dv4Path { get => Settings.P3Dv4Path; set { Settings.P3Dv4Path = value; Settings.Save(); } }
        public static string P3Dv5Path { get => Settings.P3Dv5Path; set { Settings.P3Dv5Path = value; Settings.Save(); } }
        public static string P3Dv6Path { get => Settings.P3Dv6Path; set { Settings.P3Dv6Path = value; Settings.Save(); } }
        public static FsVersion PreferredFsVersion { get => Settings.PreferredFsVersion; set { Settings.PreferredFsVersion = value; Settings.Save(); } }

        /// <summary>
        /// Fills each folder that does not exist with the one that the simulator's installer
        /// recorded in the registry; a folder with nothing recorded is left as it is.
        /// </summary>
        public static void AutoDetectSettings()
        {
            Settings.Fs2004Path = Detect(Settings.Fs2004Path, @"SOFTWARE\Microsoft\Microsoft Games\Flight Simulator\9.0", "EXE Path");
            Settings.FsxPath = Detect(Settings.FsxPath, @"SOFTWARE\Microsoft\Microsoft Games\Flight Simulator\10.0", "SetupPath");
            Settings.P3DPath = Detect(Settings.P3DPath, @"SOFTWARE\LockheedMartin\Prepar3D", "SetupPath");
            Settings.P3Dv2Path = Detect(Settings.P3Dv2Path, @"SOFTWARE\Lockheed Martin\Prepar3D v2", "SetupPath");
            Settings.P3Dv3Path = Detect(Settings.P3Dv3Path, @"SOFTWARE\Lockheed Martin\Prepar3D v3", "SetupPath");
            Settings.P3Dv4Path = Detect(Settings.P3Dv4Path, @"SOFTWARE\Lockheed Martin\Prepar3D v4", "SetupPath");
            Settings.P3Dv5Path = Detect(Settings.P3Dv5Path, @"SOFTWARE\Lockheed Martin\Prepar3D v5", "SetupPath");
            Settings.P3Dv6Path = Detect(Settings.P3Dv6Path, @"SOFTWARE\Lockheed Martin\Prepar3D v6", "SetupPath");
            Settings.Save();
        }

        private static string Detect(string path, string key, string valueName)
        {
            if (Directory.Exists(path))
                return path;

            string recorded = Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + key, valueName, null) as string;
            return string.IsNullOrEmpty(recorded) ? path : recorded.TrimEnd('\\');
        }

        private sealed class Store : StoredSettings
        {
            [UserScopedSetting, DefaultSettingValue("")]
            public string Fs2004Path { get => (string)this[nameof(Fs2004Path)]; set => this[nameof(Fs2004Path)] = value; }

            [UserScopedSetting, DefaultSettingValue("")]
            public string FsxPath { get => (string)this[nameof(FsxPath)]; set => this[nameof(FsxPath)] = value; }

            [UserScopedSetting, DefaultSettingValue("")]
            public string P3DPath { get => (string)this[nameof(P3DPath)]; set => this[nameof(P3DPath)] = value; }

            [UserScopedSetting, DefaultSettingValue("")]
            public string P3Dv2Path { get => (string)this[nameof(P3Dv2Path)]; set => this[nameof(P3Dv2Path)] = value; }

            [UserScopedSetting, DefaultSettingValue("")]
            public string P3Dv3Path { get => (string)this[nameof(P3Dv3Path)]; set => this[nameof(P3Dv3Path)] = value; }

            [UserScopedSetting, DefaultSettingValue("")]
            public string P3Dv4Path { get => (string)this[nameof(P3Dv4Path)]; set => this[nameof(P3Dv4Path)] = value; }

            [UserScopedSetting, DefaultSettingValue("")]
            public string P3Dv5Path { get => (string)this[nameof(P3Dv5Path)]; set => this[nameof(P3Dv5Path)] = value; }

            [UserScopedSetting, DefaultSettingValue("")]
            public string P3Dv6Path { get => (string)this[nameof(P3Dv6Path)]; set => this[nameof(P3Dv6Path)] = value; }

            [UserScopedSetting, DefaultSettingValue("FSX")]
            public FsVersion PreferredFsVersion { get => (FsVersion)this[nameof(PreferredFsVersion)]; set => this[nameof(PreferredFsVersion)] = value; }
        }
    }
}

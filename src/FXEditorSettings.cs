using System.Collections.Specialized;
using System.Configuration;

namespace EvviRex.FXEditor
{
    /// <summary>
    /// The editor's user settings, kept across runs: the recent files and the enabled FS versions.
    /// </summary>
    public class FXEditorSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// The setting is stored under the property's name, so renaming the property loses the
        /// value already saved for a user. With no DefaultSettingValue, a profile that never saved
        /// a list gives null here rather than an empty collection.
        /// </summary>
        [UserScopedSetting]
        public StringCollection RecentFiles
        {
            get => (StringCollection)this[nameof(RecentFiles)];
            set => this[nameof(RecentFiles)] = value;
        }

        /// <summary>
        /// There is one flag per FsVersion and every flag starts false. The tests show that only
        /// the enabled versions reach the mode list, so a new profile lists none.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool FS2004_Enabled { get => (bool)this[nameof(FS2004_Enabled)]; set => this[nameof(FS2004_Enabled)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool FSX_Enabled { get => (bool)this[nameof(FSX_Enabled)]; set => this[nameof(FSX_Enabled)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool P3Dv1_Enabled { get => (bool)this[nameof(P3Dv1_Enabled)]; set => this[nameof(P3Dv1_Enabled)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool P3Dv2_Enabled { get => (bool)this[nameof(P3Dv2_Enabled)]; set => this[nameof(P3Dv2_Enabled)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool P3Dv3_Enabled { get => (bool)this[nameof(P3Dv3_Enabled)]; set => this[nameof(P3Dv3_Enabled)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool P3Dv4_Enabled { get => (bool)this[nameof(P3Dv4_Enabled)]; set => this[nameof(P3Dv4_Enabled)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool P3Dv5_Enabled { get => (bool)this[nameof(P3Dv5_Enabled)]; set => this[nameof(P3Dv5_Enabled)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool P3Dv6_Enabled { get => (bool)this[nameof(P3Dv6_Enabled)]; set => this[nameof(P3Dv6_Enabled)] = value; }
    }
}

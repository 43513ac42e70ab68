// Part of the stand-ins in this folder: the base of the settings that they keep across runs.
using System.Configuration;

namespace EvviRex
{
    internal abstract class StoredSettings : ApplicationSettingsBase
    {
        protected StoredSettings()
        {
            // Mono saves a setting that still holds its default as an empty value, which reads
            // back as another one (an empty colour); giving each setting the value it holds keeps it.
            foreach (SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
        }
    }
}

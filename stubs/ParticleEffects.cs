// Stand-in for the EvviRex particle effect library: the effect that the preview shows and the
// reader of effect files in the flight simulators' format, written from what FXEditor calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace EvviRex.ParticleEffects
{
    /// <summary>An effect attached to an object, read from an effect file.</summary>
    public class AttachedEffect
    {
        public string EffectName { get; private set; }
        public string EffectPath { get; private set; }

        public void SetEffectNameWithPath(string path)
        {
            EffectPath = path;
            EffectName = Path.GetFileNameWithoutExtension(path);
        }
    }

    /// <summary>
    /// Reads an effect file: [Section] headers, key=value lines, comments that start with ';' or
    /// '//', and blank lines. Any other line is an error.
    /// </summary>
    public class FxReader
    {
        /// <summary>The sections read, each with its keys and values, by name.</summary>
        public Dictionary<string, Dictionary<string, string>> Sections { get; } =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public void Read(string path, string texturePath)
        {
            Sections.Clear();
            Dictionary<string, string> section = null;
            string[] lines = File.ReadAllLines(path);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("//"))
                    continue;

                int separator = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]") && line.Length > 2)
                {
                    section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    Sections[line.Substring(1, line.Length - 2).Trim()] = section;
                }
                else if (separator > 0 && section != null)
                {
                    section[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
                else
                {
                    throw new FormatException($"{path}, line {i + 1}: '{lines[i]}' is no section, key=value or comment.");
                }
            }
        }
    }
}

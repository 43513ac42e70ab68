// Stand-in for the EvviRex particle effect library: the effect that the preview shows and the
// reader of effect files in the flight simulators' format, written from what FXEditor calls.
using System;
using System.IO;

namespace EvviRex.ParticleEffects
{
    /// <summary>An effect attached to an object, read from an effect file.</summary>
    public class AttachedEffect
    {
        public string EffectPath { get; private set; }

        public void SetEffectNameWithPath(string path)
        {
            EffectPath = path;
        }
    }

    /// <summary>
    /// Reads an effect file: [Section] headers, key=value lines, comments that start with ';' or
    /// '//', and blank lines. Any other line is an error.
    /// </summary>
    public class FxReader
    {
        public void Read(string path, string texturePath)
        {
            bool inSection = false;
            string[] lines = File.ReadAllLines(path);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("//"))
                    continue;

                if (line.StartsWith("[") && line.EndsWith("]") && line.Length > 2)
                {
                    inSection = true;
                }
                else if (!inSection || line.IndexOf('=') <= 0)
                {
                    throw new FormatException($"{path}, line {i + 1}: '{lines[i]}' is no section, key=value or comment.");
                }
            }
        }
    }
}

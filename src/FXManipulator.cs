using System;

namespace EvviRex.FXEditor
{
    /// <summary>
    /// Class to handle text manipulation
    /// </summary>
    public class FXManipulator
    {
        /// <summary>
        /// the complete text of the fx-editor
        /// </summary>
        public string FXText { get; set; }

        /// <param name="fxText">Current fx text</param>
        public FXManipulator(string fxText)
        {
            FXText = fxText;
        }

        /// <summary>
        /// Checks whether a position is between emitters, after an emitter-tag and before the next emitter
        /// </summary>
        /// <param name="position">position to check</param>
        public bool IsInsideEmitter(int position)
        {
            // Any position at or after the first emitter tag counts as inside an emitter, so text
            // between later sections still qualifies.
            var firstEmitter = FXText.IndexOf("[emitter.", StringComparison.OrdinalIgnoreCase);
            return firstEmitter != -1 && firstEmitter <= position;
        }

        /// <summary>
        /// adds a template to the current fx text
        /// </summary>
        /// <param name="add">template to add</param>
        public void AddTemplate(string add)
        {
            FXText = $"{FXText.Trim()}{Environment.NewLine}{Environment.NewLine}{add.Trim()}";
            CheckNumbering();
        }

        /// <summary>
        /// Removes the emitter at the given position
        /// </summary>
        /// <param name="position">position of the cursor</param>
        /// <returns>true, when an emitter could be removed, otherwise false</returns>
        public bool RemoveEmitter(int position)
        {
            if (IsInsideEmitter(position))
            {
                var emitterStart = -1;
                var emitterEnd = -1;
                var searchIndex = 0;
                // Searches the lowered text so matching is case-insensitive, like the check in
                // IsInsideEmitter.
                var foundIndex = FXText.ToLower().IndexOf("[emitter.", searchIndex);
                while (foundIndex != -1)
                {
                    // Ends with the last emitter tag at or before the cursor; the first tag after
                    // it ends the section.
                    if (foundIndex <= position && foundIndex > emitterStart)
                    {
                        emitterStart = foundIndex;
                    }

                    if (foundIndex > position && emitterEnd == -1)
                    {
                        emitterEnd = foundIndex;
                    }

                    searchIndex = foundIndex + 1;
                    foundIndex = FXText.ToLower().IndexOf("[emitter.", searchIndex);
                }

                // With no following emitter, everything from the section start to the end of the
                // text is removed.
                if (emitterEnd == -1) { FXText = FXText.Remove(emitterStart); }
                else
                {
                    FXText = FXText.Remove(emitterStart, emitterEnd - emitterStart);
                }

                FXText = FXText.Trim();
                CheckNumbering();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check the numbering of tags inside the fx-file to match emitter by count they are defined
        /// </summary>
        public void CheckNumbering()
        {
            // Starts at -1 so the first emitter tag becomes 0; particle and particle-attribute
            // tags take the number of the nearest emitter above them, and any that come before the
            // first emitter get -1.
            var emitterCount = -1;
            var lines = FXText.Split(
                new[] { Environment.NewLine },
                StringSplitOptions.None
            );
            for (var i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                if (line.StartsWith("[emitter.", StringComparison.OrdinalIgnoreCase))
                {
                    emitterCount++;
                }

                // Only lines that begin with the tag are renumbered; a tag with leading whitespace
                // is left unchanged and does not count as an emitter.
                if (line.StartsWith("[emitter.", StringComparison.OrdinalIgnoreCase) || line.StartsWith("[particle.", StringComparison.OrdinalIgnoreCase) || line.StartsWith("[particleattributes.", StringComparison.OrdinalIgnoreCase))
                {
                    var number = GetNumber(line);
                    if (number != emitterCount)
                    {
                        lines[i] = ChangeNumber(line, emitterCount);
                    }
                }
            }

            // Lines are rejoined with Environment.NewLine, so text that uses other line endings is
            // treated as one line and its tags are not renumbered.
            var newText = string.Empty;
            foreach (var line in lines)
            {
                newText += line + Environment.NewLine;
            }

            FXText = newText.Trim();
        }

        /// <summary>
        /// Get the number part from a tag
        /// </summary>
        /// <param name="line">line of text</param>
        /// <returns>number </returns>
        public static int GetNumber(string line)
        {
            // The number is read between the first '.' and the first ']', e.g. "[particle.3]"
            // gives 3; text without both characters, or with a non-numeric part, throws.
            var firstIndex = line.IndexOf(".");
            var secondIndex = line.IndexOf("]");
            var numberString = line.Substring(firstIndex + 1, secondIndex - firstIndex - 1);
            return Convert.ToInt32(numberString);
        }

        /// <summary>
        /// changes the number part of a tag to a new number
        /// </summary>
        /// <param name="line">tag</param>
        /// <param name="newNumber">new number to set</param>
        /// <returns>tag with new number</returns>
        public static string ChangeNumber(string line, int newNumber)
        {
            var firstIndex = line.IndexOf(".");
            var secondIndex = line.IndexOf("]");
            // Keeps everything up to the dot and everything from ']' on, e.g. "[emitter.7] x" with
            // 2 becomes "[emitter.2] x".
            return $"{line.Substring(0, firstIndex + 1)}{newNumber}{line.Substring(secondIndex)}";
        }
    }
}

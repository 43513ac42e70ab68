// Stand-in for the EvviRex utility library (forms, recent files, tool strip controls, error
// handling), written from what FXEditor calls.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using EvviRex.Interfaces.Interfaces;

namespace EvviRex.Utils
{
    /// <summary>The base of FXEditor's forms.</summary>
    public class FormMemory : Form
    {
    }

    /// <summary>The list of recently opened files, most recent first.</summary>
    public static class LastOpenedFiles
    {
        public const int MaxFiles = 10;

        /// <summary>Returns the list with the file first, once, cut to MaxFiles entries.</summary>
        public static StringCollection SetRecentlyUsedFile(string file, StringCollection list)
        {
            StringCollection result = new StringCollection { file };
            foreach (string path in GetRecentlyUsedFiles(list))
            {
                if (result.Count < MaxFiles && path != file)
                    result.Add(path);
            }

            return result;
        }

        public static List<string> GetRecentlyUsedFiles(StringCollection list)
        {
            List<string> result = new List<string>();
            if (list != null)
            {
                foreach (string path in list)
                    result.Add(path);
            }

            return result;
        }
    }

    /// <summary>A NumericUpDown hosted in a tool strip.</summary>
    public class ToolStripNumericUpDown : ToolStripControlHost
    {
        public ToolStripNumericUpDown() : base(new NumericUpDown())
        {
            NumericUpDownControl.ValueChanged += (sender, e) => ValueChanged?.Invoke(this, e);
        }

        public event EventHandler ValueChanged;

        public NumericUpDown NumericUpDownControl => (NumericUpDown)Control;

        public decimal Value
        {
            get => NumericUpDownControl.Value;
            set => NumericUpDownControl.Value = value;
        }
    }
}

namespace EvviRex.Utils.Error
{
    public class ErrorHandler : IErrorReporter
    {
    }
}

namespace EvviRex.Interfaces.Interfaces
{
    public interface IErrorReporter
    {
    }

    public interface ITextureCache
    {
    }
}

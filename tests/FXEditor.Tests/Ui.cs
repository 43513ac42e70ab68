using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvviRex.FXEditor.Tests
{
    /// <summary>Drives the forms as a user does: their controls, their dialogs, the message loop.</summary>
    internal static class Ui
    {
        public static T Get<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        /// <summary>Runs the message loop until the condition holds or five seconds have passed.</summary>
        public static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Answers the next modal dialog that opens.</summary>
        public static void OnDialog(Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal);
                if (dialog == null)
                    return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        /// <summary>Types the path into a file dialog's name box and presses its Open or Save button.</summary>
        public static void AnswerFileDialog(Form dialog, string path)
        {
            dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            dialog.Controls.OfType<Button>().First(button => button.Text == "Open" || button.Text == "Save").PerformClick();
        }

        public static string Lines(params string[] lines) => string.Join(Environment.NewLine, lines);

        public static string TempFile(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".fx");
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Stores the editor's settings as a first start leaves them: no version enabled, no recent files.</summary>
        public static void ResetEditorSettings()
        {
            FXEditorSettings settings = new FXEditorSettings
            {
                RecentFiles = null,
                FS2004_Enabled = false,
                FSX_Enabled = false,
                P3Dv1_Enabled = false,
                P3Dv2_Enabled = false,
                P3Dv3_Enabled = false,
                P3Dv4_Enabled = false,
                P3Dv5_Enabled = false,
                P3Dv6_Enabled = false
            };
            settings.Save();
        }
    }
}

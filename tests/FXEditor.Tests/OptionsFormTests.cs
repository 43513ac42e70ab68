/*
 * Tests the editor's options dialog by setting its controls through reflection, then checking the
 * stored settings and the main form afterwards. Each test starts from settings the constructor
 * resets. It opens the dialog modally, either through ShowOptions or through the main form's
 * toolbar button. A timer callback queued by Ui.OnDialog before the modal loop starts then answers
 * the dialog. The helpers map each row name to the static property that holds its path and to the
 * settings flag that marks it enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvviRex.Interfaces.Events;
using EvviRex.Object.Renderer;
using EvviRex.Utils.FS;
using Xunit;

namespace EvviRex.FXEditor.Tests
{
    public class OptionsFormTests
    {
        /// <summary>
        /// Each row name is also the suffix of that row's chk and txt control names and, through
        /// WrapperName and StoredEnabled, of its settings properties.
        /// </summary>
        private static readonly string[] Rows = { "FS2004", "FSX", "P3Dv1", "P3Dv2", "P3Dv3", "P3Dv4", "P3Dv5", "P3Dv6" };

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. It disables
        /// all versions, empties all paths, prefers FSX and sets a background of (10, 20, 30),
        /// which CancelStoresNothing checks is left untouched.
        /// </summary>
        public OptionsFormTests()
        {
            Ui.ResetEditorSettings();
            foreach (string row in Rows)
                SetStoredPath(row, "");
            FsUtilsSettingsWrapper.PreferredFsVersion = FsVersion.FSX;
            Renderer3DSettingsWrapper.BackgroundColor = Color.FromArgb(10, 20, 30);
        }

        /// <summary>
        /// Reflection lets one loop read the path of all eight rows; WrapperName supplies the
        /// property name.
        /// </summary>
        private static string StoredPath(string row) =>
            (string)typeof(FsUtilsSettingsWrapper).GetProperty(WrapperName(row)).GetValue(null);

        private static void SetStoredPath(string row, string path) =>
            typeof(FsUtilsSettingsWrapper).GetProperty(WrapperName(row)).SetValue(null, path);

        /// <summary>
        /// Three rows break the pattern: P3Dv1 maps to P3DPath, FS2004 to Fs2004Path and FSX to
        /// FsxPath. Every other row just appends Path, so P3Dv4 gives P3Dv4Path.
        /// </summary>
        private static string WrapperName(string row) =>
            row == "P3Dv1" ? "P3DPath" : row == "FS2004" ? "Fs2004Path" : row == "FSX" ? "FsxPath" : row + "Path";

        /// <summary>
        /// Reads the flag from a new FXEditorSettings instance rather than from a form, so the
        /// assertion sees what the settings class holds once the dialog has closed.
        /// </summary>
        private static bool StoredEnabled(string row) =>
            (bool)typeof(FXEditorSettings).GetProperty(row + "_Enabled").GetValue(new FXEditorSettings());

        /// <summary>Opens the dialog as the main form does and lets the answer work in it.</summary>
        private static DialogResult ShowOptions(Action<OptionsForm> answer)
        {
            using (OptionsForm options = new OptionsForm { VisualFeedback = false })
            {
                // The answer has to be queued before ShowDialog, because ShowDialog blocks until
                // the dialog closes. The timer then fires inside the modal loop and hands the open
                // dialog to the answer.
                Ui.OnDialog(dialog => answer((OptionsForm)dialog));
                return options.ShowDialog();
            }
        }

        [Fact]
        public void SaveStoresEveryRowAndANewDialogShowsIt()
        {
            Dictionary<string, string> folders = new Dictionary<string, string>();
            // Each row gets its own new directory, so a path written to the wrong row's setting
            // fails the equality check below.
            foreach (string row in Rows)
                folders[row] = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

            DialogResult result = ShowOptions(options =>
            {
                foreach (string row in Rows)
                {
                    Ui.Get<CheckBox>(options, "chk" + row).Checked = true;
                    Ui.Get<TextBox>(options, "txt" + row).Text = folders[row];
                }
                Ui.Get<RadioButton>(options, "optP3Dv6").Checked = true;
                Ui.Get<TextBox>(options, "colBackgroundDay").BackColor = Color.FromArgb(1, 2, 3);
                Ui.Get<TextBox>(options, "colBackgroundNight").BackColor = Color.FromArgb(4, 5, 6);
                Ui.Get<TextBox>(options, "colPlane").BackColor = Color.FromArgb(7, 8, 9);
                Ui.Get<Button>(options, "cmdSave").PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            foreach (string row in Rows)
            {
                Assert.True(StoredEnabled(row), row);
                Assert.Equal(folders[row], StoredPath(row));
            }
            Assert.Equal(FsVersion.P3Dv6, FsUtilsSettingsWrapper.PreferredFsVersion);
            Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), Renderer3DSettingsWrapper.BackgroundColor.ToArgb());
            Assert.Equal(Color.FromArgb(4, 5, 6).ToArgb(), Renderer3DSettingsWrapper.BackgroundColorNight.ToArgb());
            Assert.Equal(Color.FromArgb(7, 8, 9).ToArgb(), Renderer3DSettingsWrapper.GroundColor.ToArgb());

            // A second form built from scratch shows that Save wrote the settings and that a newly
            // opened dialog loads them back into its controls.
            using (OptionsForm again = new OptionsForm())
            {
                foreach (string row in Rows)
                {
                    Assert.True(Ui.Get<CheckBox>(again, "chk" + row).Checked, row);
                    Assert.Equal(folders[row], Ui.Get<TextBox>(again, "txt" + row).Text);
                }
                Assert.True(Ui.Get<RadioButton>(again, "optP3Dv6").Checked);
                Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), Ui.Get<TextBox>(again, "colBackgroundDay").BackColor.ToArgb());
                Assert.Equal(Color.FromArgb(7, 8, 9).ToArgb(), Ui.Get<TextBox>(again, "colPlane").BackColor.ToArgb());
            }
        }

        [Fact]
        public void SaveWithAMissingOrEmptyFolderStoresNothingAndMarksTheRow()
        {
            string existing = Path.GetTempPath();
            bool stayedOpen = false;
            // The results are captured inside the answer, because the dialog is disposed as soon
            // as ShowOptions returns.
            Color missing = Color.Empty, empty = Color.Empty, valid = Color.Empty, uncheckedRow = Color.Empty;

            DialogResult result = ShowOptions(options =>
            {
                // The four rows cover four cases: P3Dv6 checked with a folder that does not exist,
                // FSX checked with no text, P3Dv1 checked with an existing folder, and P3Dv2
                // unchecked with a missing folder.
                Ui.Get<CheckBox>(options, "chkP3Dv6").Checked = true;
                Ui.Get<TextBox>(options, "txtP3Dv6").Text = Path.Combine(existing, Path.GetRandomFileName());
                Ui.Get<CheckBox>(options, "chkFSX").Checked = true;
                Ui.Get<CheckBox>(options, "chkP3Dv1").Checked = true;
                Ui.Get<TextBox>(options, "txtP3Dv1").Text = existing;
                Ui.Get<TextBox>(options, "txtP3Dv2").Text = Path.Combine(existing, Path.GetRandomFileName());
                Ui.Get<Button>(options, "cmdSave").PerformClick();

                // Save refused the input, so the dialog is still showing and must be closed with
                // Cancel for ShowDialog to return.
                stayedOpen = options.Visible;
                missing = Ui.Get<TextBox>(options, "txtP3Dv6").ForeColor;
                empty = Ui.Get<TextBox>(options, "txtFSX").ForeColor;
                valid = Ui.Get<TextBox>(options, "txtP3Dv1").ForeColor;
                uncheckedRow = Ui.Get<TextBox>(options, "txtP3Dv2").ForeColor;
                Ui.Get<Button>(options, "cmdCancel").PerformClick();
            });

            Assert.True(stayedOpen);
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal(Color.Red, missing);
            Assert.Equal(Color.Red, empty);
            Assert.Equal(Color.Black, valid);
            Assert.Equal(Color.Black, uncheckedRow);
            // Even the valid P3Dv1 row is not stored, so one bad checked row blocks the whole
            // save.
            foreach (string row in Rows)
            {
                Assert.False(StoredEnabled(row), row);
                Assert.Equal("", StoredPath(row));
            }
        }

        [Fact]
        public void CancelStoresNothing()
        {
            string folder = Path.GetTempPath();
            // A path, an enabled flag, the preferred version and a color are all changed before
            // Cancel, so each assertion below checks a different store.
            DialogResult result = ShowOptions(options =>
            {
                Ui.Get<CheckBox>(options, "chkP3Dv6").Checked = true;
                Ui.Get<TextBox>(options, "txtP3Dv6").Text = folder;
                Ui.Get<RadioButton>(options, "optP3Dv6").Checked = true;
                Ui.Get<TextBox>(options, "colBackgroundDay").BackColor = Color.FromArgb(1, 2, 3);
                Ui.Get<Button>(options, "cmdCancel").PerformClick();
            });

            Assert.Equal(DialogResult.Cancel, result);
            Assert.False(StoredEnabled("P3Dv6"));
            Assert.Equal("", StoredPath("P3Dv6"));
            Assert.Equal(FsVersion.FSX, FsUtilsSettingsWrapper.PreferredFsVersion);
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), Renderer3DSettingsWrapper.BackgroundColor.ToArgb());
        }

        [Fact]
        public void TheOptionsButtonOpensTheDialogWhichFeedsTheModeListAndLeavesTheDistributor()
        {
            string folder = Path.GetTempPath();
            // An empty argument list starts the editor with no file to open.
            using (FxEditorForm form = new FxEditorForm(new string[0]))
            {
                form.Show();
                OptionsForm opened = null;
                // Registered before the toolbar click, because the click opens the dialog modally
                // and does not return until the dialog closes.
                Ui.OnDialog(dialog =>
                {
                    opened = (OptionsForm)dialog;
                    Ui.Get<CheckBox>(opened, "chkP3Dv6").Checked = true;
                    Ui.Get<TextBox>(opened, "txtP3Dv6").Text = folder;
                    Ui.Get<Button>(opened, "cmdSave").PerformClick();
                });
                Ui.Get<ToolStripButton>(form, "cmdOptions").PerformClick();

                Assert.NotNull(opened);
                Assert.Equal(folder, FsUtilsSettingsWrapper.P3Dv6Path);
                // After the save, P3Dv6 is the only enabled version, so the mode list holds
                // exactly that one entry.
                Assert.Equal(new object[] { FsVersion.P3Dv6 }, Ui.Get<ToolStripComboBox>(form, "cmbMode").Items.Cast<object>());
                // Reads the distributor's private component list to check that the closed dialog
                // is no longer registered there.
                Assert.DoesNotContain(opened, Ui.Get<List<object>>(EventDistributor.Instance, "_components"));
                form.Close();
            }
        }
    }
}

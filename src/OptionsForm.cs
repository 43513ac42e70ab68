/*
 * Lets the user choose which flight simulator versions are enabled, where each is installed, which
 * one is preferred, and three preview colours, then writes these back to shared settings. The
 * constructor fills the controls from FsUtilsSettingsWrapper, a new FXEditorSettings and
 * Renderer3DSettingsWrapper, then registers the form with EventDistributor. Closing the form
 * unregisters it. Save first runs AreSettingsValid, which marks each enabled row whose folder is
 * missing in red. Only when every row passes does SaveSettings write the flags, paths, preferred
 * version and colours. Until then the pending values live only in the controls, so Cancel or
 * closing the window discards them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EvviRex.Interfaces.Events;
using EvviRex.Object.Renderer;
using EvviRex.Utils;
using EvviRex.Utils.FS;

namespace EvviRex.FXEditor
{
    public partial class OptionsForm : FormMemory
    {
        /// <summary>
        /// When false, a failed Save shows no message box, so only the red text marks the bad rows.
        /// The constructor sets it to true; callers can change it afterwards.
        /// </summary>
        public bool VisualFeedback { get; set; }

        public OptionsForm()
        {
            // Must run before InitSettings, which writes into the controls created here.
            InitializeComponent();

            VisualFeedback = true;

            InitSettings();

            // Paired with UnRegisterComponent in OptionsForm_FormClosing.
            EventDistributor.Instance.RegisterComponent(this);
        }

        private void InitSettings()
        {
            FsUtilsSettingsWrapper.AutoDetectSettings();
            // A path is copied only when its folder exists, so a null, empty or stale path leaves
            // its text box blank instead of showing a folder that would fail validation.
            if (Directory.Exists(FsUtilsSettingsWrapper.Fs2004Path))
            {
                txtFS2004.Text = FsUtilsSettingsWrapper.Fs2004Path;
            }
            if (Directory.Exists(FsUtilsSettingsWrapper.FsxPath))
            {
                txtFSX.Text = FsUtilsSettingsWrapper.FsxPath;
            }
            if (Directory.Exists(FsUtilsSettingsWrapper.P3DPath))
            {
                txtP3Dv1.Text = FsUtilsSettingsWrapper.P3DPath;
            }
            if (Directory.Exists(FsUtilsSettingsWrapper.P3Dv2Path))
            {
                txtP3Dv2.Text = FsUtilsSettingsWrapper.P3Dv2Path;
            }
            if (Directory.Exists(FsUtilsSettingsWrapper.P3Dv3Path))
            {
                txtP3Dv3.Text = FsUtilsSettingsWrapper.P3Dv3Path;
            }
            if (Directory.Exists(FsUtilsSettingsWrapper.P3Dv4Path))
            {
                txtP3Dv4.Text = FsUtilsSettingsWrapper.P3Dv4Path;
            }
            if (Directory.Exists(FsUtilsSettingsWrapper.P3Dv5Path))
            {
                txtP3Dv5.Text = FsUtilsSettingsWrapper.P3Dv5Path;
            }
            if (Directory.Exists(FsUtilsSettingsWrapper.P3Dv6Path))
            {
                txtP3Dv6.Text = FsUtilsSettingsWrapper.P3Dv6Path;
            }

            // The enabled flags are read independently of the paths. A checked box can therefore
            // sit beside a blank path, for example FSX enabled but its folder gone, and
            // AreSettingsValid will then mark that row red.
            var settings = new FXEditorSettings();

            chkFS2004.Checked = settings.FS2004_Enabled;
            chkFSX.Checked = settings.FSX_Enabled;
            chkP3Dv1.Checked = settings.P3Dv1_Enabled;
            chkP3Dv2.Checked = settings.P3Dv2_Enabled;
            chkP3Dv3.Checked = settings.P3Dv3_Enabled;
            chkP3Dv4.Checked = settings.P3Dv4_Enabled;
            chkP3Dv5.Checked = settings.P3Dv5_Enabled;
            chkP3Dv6.Checked = settings.P3Dv6_Enabled;

            // Selects the radio button for the preferred version. A value with no case here leaves
            // the radio buttons as the designer created them.
            switch (FsUtilsSettingsWrapper.PreferredFsVersion)
            {
                case FsVersion.FS2004:
                    optFS2004.Checked = true;
                    break;
                case FsVersion.FSX:
                    optFSX.Checked = true;
                    break;
                case FsVersion.P3Dv1:
                    optP3Dv1.Checked = true;
                    break;
                case FsVersion.P3Dv2:
                    optP3Dv2.Checked = true;
                    break;
                case FsVersion.P3Dv3:
                    optP3Dv3.Checked = true;
                    break;
                case FsVersion.P3Dv4:
                    optP3Dv4.Checked = true;
                    break;
                case FsVersion.P3Dv5:
                    optP3Dv5.Checked = true;
                    break;
                case FsVersion.P3Dv6:
                    optP3Dv6.Checked = true;
                    break;
            }

            // The colour swatches are borderless text boxes whose BackColor holds the colour;
            // their text is not used.
            colBackgroundDay.BackColor = Renderer3DSettingsWrapper.BackgroundColor;
            colBackgroundNight.BackColor = Renderer3DSettingsWrapper.BackgroundColorNight;
            colPlane.BackColor = Renderer3DSettingsWrapper.GroundColor;
        }

        /// <summary>
        /// Called only from cmdSave_Click after AreSettingsValid returns true. Paths are written
        /// for every version, including disabled ones, so text in an unchecked row is still stored.
        /// </summary>
        private void SaveSettings()
        {
            var settings = new FXEditorSettings
            {
                FS2004_Enabled = chkFS2004.Checked,
                FSX_Enabled = chkFSX.Checked,
                P3Dv1_Enabled = chkP3Dv1.Checked,
                P3Dv2_Enabled = chkP3Dv2.Checked,
                P3Dv3_Enabled = chkP3Dv3.Checked,
                P3Dv4_Enabled = chkP3Dv4.Checked,
                P3Dv5_Enabled = chkP3Dv5.Checked,
                P3Dv6_Enabled = chkP3Dv6.Checked,
            };
            settings.Save();

            // The path assignments that follow overwrite whatever this call leaves in those
            // properties.
            FsUtilsSettingsWrapper.AutoDetectSettings();
            FsUtilsSettingsWrapper.Fs2004Path = txtFS2004.Text;
            FsUtilsSettingsWrapper.FsxPath = txtFSX.Text;
            FsUtilsSettingsWrapper.P3DPath = txtP3Dv1.Text;
            FsUtilsSettingsWrapper.P3Dv2Path = txtP3Dv2.Text;
            FsUtilsSettingsWrapper.P3Dv3Path = txtP3Dv3.Text;
            FsUtilsSettingsWrapper.P3Dv4Path = txtP3Dv4.Text;
            FsUtilsSettingsWrapper.P3Dv5Path = txtP3Dv5.Text;
            FsUtilsSettingsWrapper.P3Dv6Path = txtP3Dv6.Text;

            // These are independent ifs, so if several buttons were checked the last one would
            // win. If none is checked, PreferredFsVersion keeps its previous value.
            if (optFS2004.Checked)
            {
                FsUtilsSettingsWrapper.PreferredFsVersion = FsVersion.FS2004;
            }

            if (optFSX.Checked)
            {
                FsUtilsSettingsWrapper.PreferredFsVersion = FsVersion.FSX;
            }

            if (optP3Dv1.Checked)
            {
                FsUtilsSettingsWrapper.PreferredFsVersion = FsVersion.P3Dv1;
            }

            if (optP3Dv2.Checked)
            {
                FsUtilsSettingsWrapper.PreferredFsVersion = FsVersion.P3Dv2;
            }

            if (optP3Dv3.Checked)
            {
                FsUtilsSettingsWrapper.PreferredFsVersion = FsVersion.P3Dv3;
            }

            if (optP3Dv4.Checked)
            {
                FsUtilsSettingsWrapper.PreferredFsVersion = FsVersion.P3Dv4;
            }

            if (optP3Dv5.Checked)
            {
                FsUtilsSettingsWrapper.PreferredFsVersion = FsVersion.P3Dv5;
            }

            if (optP3Dv6.Checked)
            {
                FsUtilsSettingsWrapper.PreferredFsVersion = FsVersion.P3Dv6;
            }

            // Copies each swatch's BackColor back. Colours chosen in the dialogs take effect only
            // here.
            Renderer3DSettingsWrapper.BackgroundColor = colBackgroundDay.BackColor;
            Renderer3DSettingsWrapper.BackgroundColorNight = colBackgroundNight.BackColor;
            Renderer3DSettingsWrapper.GroundColor = colPlane.BackColor;
        }

        /// <summary>
        /// Checks all eight rows without stopping at the first failure, so every bad row is marked
        /// in one pass. A row fails only when its box is checked and Directory.Exists is false for
        /// its text. For example, FSX checked with an empty path gives Directory.Exists("") false,
        /// so the text turns red and the method returns false. A disabled row with any text is set
        /// to black and never blocks saving. Resetting passing rows to black clears marks left by
        /// an earlier failed attempt.
        /// </summary>
        public bool AreSettingsValid()
        {
            var success = true;

            if (chkFS2004.Checked && !Directory.Exists(txtFS2004.Text))
            {
                txtFS2004.ForeColor = System.Drawing.Color.Red;
                success = false;
            }
            else
            {
                txtFS2004.ForeColor = System.Drawing.Color.Black;
            }

            if (chkFSX.Checked && !Directory.Exists(txtFSX.Text))
            {
                txtFSX.ForeColor = System.Drawing.Color.Red;
                success = false;
            }
            else
            {
                txtFSX.ForeColor = System.Drawing.Color.Black;
            }

            if (chkP3Dv1.Checked && !Directory.Exists(txtP3Dv1.Text))
            {
                txtP3Dv1.ForeColor = System.Drawing.Color.Red;
                success = false;
            }
            else
            {
                txtP3Dv1.ForeColor = System.Drawing.Color.Black;
            }

            if (chkP3Dv2.Checked && !Directory.Exists(txtP3Dv2.Text))
            {
                txtP3Dv2.ForeColor = System.Drawing.Color.Red;
                success = false;
            }
            else
            {
                txtP3Dv2.ForeColor = System.Drawing.Color.Black;
            }

            if (chkP3Dv3.Checked && !Directory.Exists(txtP3Dv3.Text))
            {
                txtP3Dv3.ForeColor = System.Drawing.Color.Red;
                success = false;
            }
            else
            {
                txtP3Dv3.ForeColor = System.Drawing.Color.Black;
            }

            if (chkP3Dv4.Checked && !Directory.Exists(txtP3Dv4.Text))
            {
                txtP3Dv4.ForeColor = System.Drawing.Color.Red;
                success = false;
            }
            else
            {
                txtP3Dv4.ForeColor = System.Drawing.Color.Black;
            }

            if (chkP3Dv5.Checked && !Directory.Exists(txtP3Dv5.Text))
            {
                txtP3Dv5.ForeColor = System.Drawing.Color.Red;
                success = false;
            }
            else
            {
                txtP3Dv5.ForeColor = System.Drawing.Color.Black;
            }

            if (chkP3Dv6.Checked && !Directory.Exists(txtP3Dv6.Text))
            {
                txtP3Dv6.ForeColor = System.Drawing.Color.Red;
                success = false;
            }
            else
            {
                txtP3Dv6.ForeColor = System.Drawing.Color.Black;
            }

            return success;
        }

        /// <summary>
        /// Opens the dialog at the text box's current path. Only OK replaces the text, so
        /// cancelling leaves the path unchanged. The using block disposes the dialog on both
        /// outcomes.
        /// </summary>
        private static void SelectFolder(TextBox textBox, string description, string initialFolder)
        {
            using (var folderForm = new FolderBrowserDialog
            {
                Description = description,
                SelectedPath = initialFolder
            })
            {
                if (folderForm.ShowDialog() == DialogResult.OK)
                {
                    textBox.Text = folderForm.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Each browse handler passes its own row's text box as both the target and the starting
        /// folder.
        /// </summary>
        private void cmdFS2004_Click(object sender, EventArgs e)
        {
            SelectFolder(txtFS2004, "Select FS2004 folder", txtFS2004.Text);
        }

        private void cmdFSX_Click(object sender, EventArgs e)
        {
            SelectFolder(txtFSX, "Select FSX folder", txtFSX.Text);
        }

        private void cmdP3Dv1_Click(object sender, EventArgs e)
        {
            SelectFolder(txtP3Dv1, "Select Prepar3D v1 folder", txtP3Dv1.Text);
        }

        private void cmdP3Dv2_Click(object sender, EventArgs e)
        {
            SelectFolder(txtP3Dv2, "Select Prepar3D v2 folder", txtP3Dv2.Text);
        }

        private void cmdP3Dv3_Click(object sender, EventArgs e)
        {
            SelectFolder(txtP3Dv3, "Select Prepar3D v3 folder", txtP3Dv3.Text);
        }

        private void cmdP3Dv4_Click(object sender, EventArgs e)
        {
            SelectFolder(txtP3Dv4, "Select Prepar3D v4 folder", txtP3Dv4.Text);
        }

        private void cmdP3Dv5_Click(object sender, EventArgs e)
        {
            SelectFolder(txtP3Dv5, "Select Prepar3D v5 folder", txtP3Dv5.Text);
        }

        /// <summary>
        /// The dialog starts from the swatch's current colour, and cancelling keeps that colour.
        /// The choice stays in the swatch until Save copies it to Renderer3DSettingsWrapper.
        /// </summary>
        private void colBackgroundDay_Click(object sender, EventArgs e)
        {
            using (ColorDialog cf = new ColorDialog())
            {
                cf.Color = colBackgroundDay.BackColor;
                if (cf.ShowDialog() == DialogResult.OK)
                {
                    colBackgroundDay.BackColor = cf.Color;
                }
            }
        }

        private void colBackgroundNight_Click(object sender, EventArgs e)
        {
            using (ColorDialog cf = new ColorDialog())
            {
                cf.Color = colBackgroundNight.BackColor;
                if (cf.ShowDialog() == DialogResult.OK)
                {
                    colBackgroundNight.BackColor = cf.Color;
                }
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Sets Cancel so a caller of ShowDialog sees that nothing was saved. Close still
            // raises FormClosing, which unregisters the form.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Order matters: validation must pass before SaveSettings writes anything, and
        /// DialogResult is set to OK only after the save. On failure the form stays open so the red
        /// rows can be corrected.
        /// </summary>
        public void cmdSave_Click(object sender, EventArgs e)
        {
            if (AreSettingsValid())
            {
                SaveSettings();
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                if (VisualFeedback)
                {
                    MessageBox.Show(@"The options marked in red are not valid. Please correct them before saving again.", @"FXEditor options", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void colPlane_Click(object sender, EventArgs e)
        {
            // Works like the background colour handlers, but for the reference plane swatch that
            // SaveSettings writes to GroundColor.
            using (ColorDialog cf = new ColorDialog())
            {
                cf.Color = colPlane.BackColor;
                if (cf.ShowDialog() == DialogResult.OK)
                {
                    colPlane.BackColor = cf.Color;
                }
            }
        }

        private void OptionsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on Save, Cancel or closing the window, so every close path undoes the
            // constructor's registration.
            EventDistributor.Instance.UnRegisterComponent(this);
        }

        /// <summary>
        /// Browse handler for the Prepar3D v6 row, wired like the others.
        /// </summary>
        private void cmdP3Dv6_Click(object sender, EventArgs e)
        {
            SelectFolder(txtP3Dv6, "Select Prepar3D v6 folder", txtP3Dv6.Text);
        }
    }
}

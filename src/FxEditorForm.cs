/*
 * A Windows Forms editor for particle effect (.fx) text, with a live 3D preview beside the text.
 * Loading a file sets _currentFx, copies the editor text to a random temp file, and raises
 * ObjectChanged with an ObjectModel whose root AttachedEffect names that temp file. The user's
 * file is therefore not the file the effect model points at. Each text edit rewrites the temp
 * file, and if FxReader reads it without throwing, the model is raised again as a Simulation-level
 * update. Toolbar handlers keep Renderer3DSettingsWrapper, fxPreview and the buttons' checked
 * states in step; the form registers with EventDistributor on construction and unregisters when
 * closing, after deleting the temp file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvviRex.Interfaces.Events;
using EvviRex.Interfaces.Interfaces;
using EvviRex.Object.DataModel;
using EvviRex.Object.Renderer;
using EvviRex.ParticleEffects;
using EvviRex.Texture.Object;
using EvviRex.Texture.Reader;
using EvviRex.Utils;
using EvviRex.Utils.Error;
using EvviRex.Utils.FS;
using DigitalRune.Windows.TextEditor.Document;
using DigitalRune.Windows.TextEditor.GUI;

namespace EvviRex.FXEditor
{
    public class FxEditorForm : FormMemory, ITransmitObjectChanged
    {
        /// <summary>
        /// Path the text was loaded from or last saved to; null for a new document, which makes
        /// Save fall through to Save As. It also becomes the model's FilePath.
        /// </summary>
        private string _currentFx;
        /// <summary>
        /// Path of the scratch copy the effect model loads; null until the first LoadEffect, and
        /// while null, edits are neither mirrored nor re-read.
        /// </summary>
        private string _tempFx;
        /// <summary>
        /// First command-line argument, loaded by tmStartupLoad; being readonly, it can only be set
        /// in the constructor.
        /// </summary>
        private readonly string _startupEffect;

        private IContainer components;
        private BackgroundWorker backgroundWorker1;
        private ToolStripComboBox cmbGroundUp;
        private ToolStripComboBox cmbMode;
        private ToolStripSplitButton cmdAddTemplate;
        private ToolStripButton cmdDay;
        private ToolStripButton cmdFade;
        private ToolStripButton cmdGrid;
        private ToolStripButton cmdGround;
        private ToolStripButton cmdMuteSound;
        private ToolStripButton cmdNew;
        private ToolStripButton cmdNight;
        private ToolStripSplitButton cmdOpen;
        private ToolStripButton cmdOptions;
        private ToolStripButton cmdRemoveEmitter;
        private ToolStripButton cmdRestartEffect;
        private ToolStripButton cmdSave;
        private TextEditorControl fxEdit;
        private Renderer3DControl fxPreview;
        private SplitContainer splitContainer1;
        private Timer tmStartupLoad;
        private ToolStrip toolStrip1;
        private ToolStripButton cmdSaveAs;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripNumericUpDown txtGroundOffset;

        public event ObjectChanged ObjectChanged;

        /// <summary>
        /// Passes this form as the sender; with no subscribers the call does nothing.
        /// </summary>
        private void RaiseObjectChanged(ObjectChangeLevel level, ObjectModel obj, string changeDescription)
        {
            if (ObjectChanged != null)
                ObjectChanged(level, obj, this, changeDescription);
        }

        /// <summary>
        /// args may be empty; checkValid false skips the options check and the modal dialog it may
        /// show.
        /// </summary>
        public FxEditorForm(string[] args, bool checkValid = true)
        {
            ITextureCache textureCache = new TextureCache(new AllTextureReader(), new DdsLoader(), new TextureSearcher());
            IErrorReporter errorReporter = new ErrorHandler();
            InitializeComponent();

            // fxPreview only exists after InitializeComponent, so its handlers must be set up
            // after that call.
            fxPreview.InitializeHandlers(textureCache, errorReporter, null);

            Renderer3DSettingsWrapper.ShowSpotLights = true;
            Renderer3DSettingsWrapper.ShowParticleEffects = true;

            // Overrides the designer's true value for this property.
            fxEdit.IsIconBarVisible = false;

            cmbGroundUp.Items.Add(Axis.X);
            cmbGroundUp.Items.Add(Axis.Y);
            cmbGroundUp.Items.Add(Axis.Z);

            // Items must be added before the selection is set, and the offset filled before it:
            // the selection change runs cmbGroundUp_SelectedIndexChanged with the offset's value.
            txtGroundOffset.Text = Renderer3DSettingsWrapper.GroundOffset.ToString();
            cmbGroundUp.SelectedItem = Renderer3DSettingsWrapper.GroundUp;

            cmdGrid.Checked = Renderer3DSettingsWrapper.ShowGrid;
            cmdGround.Checked = Renderer3DSettingsWrapper.ShowGround;
            cmdMuteSound.Checked = !Renderer3DSettingsWrapper.PlaySounds;
            cmdFade.Checked = Renderer3DSettingsWrapper.FadeParticles;
            cmdDay.Checked = (Renderer3DSettingsWrapper.RenderMode == RenderMode.Day);
            cmdNight.Checked = (Renderer3DSettingsWrapper.RenderMode == RenderMode.Night);

            // Runs before the form is shown, so an options dialog may appear first.
            if (checkValid)
                CheckPathsValid();

            // Selecting an item here fires cmbMode_SelectedIndexChanged, which writes the
            // selection back to PreferredFsVersion.
            SetModeCombobox();

            EventDistributor.Instance.RegisterComponent(this);

            // Set up args
            if (args.Length > 0)
            {
                // The load is deferred to the timer (1000 ms interval, set in
                // InitializeComponent), so it runs from the message loop instead of inside the
                // constructor.
                _startupEffect = args[0];
                tmStartupLoad.Enabled = true;
            }
        }

        /// <summary>
        /// When AreSettingsValid fails, warns and shows the options dialog modally; its result is
        /// not checked.
        /// </summary>
        private static void CheckPathsValid()
        {
            OptionsForm optionsForm = new OptionsForm();
            if (!optionsForm.AreSettingsValid())
            {
                MessageBox.Show(
                    "Please make sure the path to FS is specified correctly in the options. The path to your preferred FS version can not be found.",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                optionsForm.ShowDialog();
            }
        }
        
        /// <summary>
        /// A null filename gives the bare title, as after New.
        /// </summary>
        private void UpdateFormTitle(string filename)
        {
            if (filename != null)
                Text = "FXEditor - " + filename;
            else
                Text = "FXEditor";
        }

        /// <summary>
        /// The temp file gets a random name in the system temp folder; the one of an earlier load
        /// is deleted first. It is saved with the temp flag so that _currentFx and the title stay
        /// unchanged.
        /// </summary>
        private void CreateTempFxFile()
        {
            if (_tempFx != null && File.Exists(_tempFx))
                File.Delete(_tempFx);
            _tempFx = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            SaveFxFile(_tempFx, true); // save the tempfile with the temp flag set
        }

        /// <summary>
        /// update true raises a Simulation-level "Update effect" (restart or edit); false raises an
        /// Import-level "New effect" (load). The effect name is the temp path, while FilePath is
        /// the user's file.
        /// </summary>
        private void CreateEffectObjectModel(bool update)
        {
            AttachedEffect effect = new AttachedEffect();
            effect.SetEffectNameWithPath(_tempFx);

            ObjectModel model = new ObjectModel(UpAxis.z, -999)
            {
                RootNode = effect,
                FilePath = _currentFx
            };

            if (update)
                RaiseObjectChanged(ObjectChangeLevel.Simulation, model, "Update effect");
            else
                RaiseObjectChanged(ObjectChangeLevel.Import, model, "New effect");
        }

        /// <summary>
        /// _currentFx must be set before CreateTempFxFile and CreateEffectObjectModel, since the
        /// model takes its FilePath from it. The recent-files list is updated and saved first, even
        /// if the load then fails.
        /// </summary>
        public void LoadEffect(string filename)
        {
            FXEditorSettings settings = new FXEditorSettings();
            settings.RecentFiles = LastOpenedFiles.SetRecentlyUsedFile(filename, settings.RecentFiles);
            settings.Save();

            UpdateFormTitle(filename);

            fxEdit.LoadFile(filename);
            // The folding strategy is assigned on every load and the folds are computed right
            // after.
            fxEdit.Document.FoldingManager.FoldingStrategy = new CodeFoldingStrategy();
            fxEdit.Document.FoldingManager.UpdateFolds(null, null);

            _currentFx = filename;
            CreateTempFxFile();
            CreateEffectObjectModel(false);
        }

        private void cmdOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFx = new OpenFileDialog())
            {
                openFx.Title = @"Select FX file";
                openFx.Filter = @"Effect files (*.fx)|*.fx|All files (*.*)|*.*";
                openFx.FilterIndex = 0;
                SetInitialDirectory(openFx);

                if (openFx.ShowDialog() == DialogResult.OK)
                    LoadEffect(openFx.FileName);
            }
        }

        /// <summary>
        /// Maps the preferred version to its configured install path. If the version has no case,
        /// path stays null and Directory.Exists returns false, so InitialDirectory is left unset.
        /// For FSX with an existing install folder, the dialog opens in that folder's "effects"
        /// subfolder; the subfolder itself is not checked.
        /// </summary>
        private static void SetInitialDirectory(OpenFileDialog openFx)
        {
            string path = null;
            switch (FsUtilsSettingsWrapper.PreferredFsVersion)
            {
                case FsVersion.FSX:
                    path = FsUtilsSettingsWrapper.FsxPath;
                    break;
                case FsVersion.FS2004:
                    path = FsUtilsSettingsWrapper.Fs2004Path;
                    break;
                case FsVersion.P3Dv1:
                    path = FsUtilsSettingsWrapper.P3DPath;
                    break;
                case FsVersion.P3Dv2:
                    path = FsUtilsSettingsWrapper.P3Dv2Path;
                    break;
                case FsVersion.P3Dv3:
                    path = FsUtilsSettingsWrapper.P3Dv3Path;
                    break;
                case FsVersion.P3Dv4:
                    path = FsUtilsSettingsWrapper.P3Dv4Path;
                    break;
                case FsVersion.P3Dv5:
                    path = FsUtilsSettingsWrapper.P3Dv5Path;
                    break;
                case FsVersion.P3Dv6:
                    path = FsUtilsSettingsWrapper.P3Dv6Path;
                    break;
            }

            if (Directory.Exists(path))
                openFx.InitialDirectory = Path.Combine(path, "effects");
        }

        private void cmdRestartEffect_Click(object sender, EventArgs e)
        {
            // Rebuilds the model for the same temp file, so the preview restarts with whatever
            // text was last written there.
            CreateEffectObjectModel(true);
        }

        private void cmdMuteSound_Click(object sender, EventArgs e)
        {
            // The button's checked state is flipped here by hand; PlaySounds is always its
            // inverse.
            cmdMuteSound.Checked = !cmdMuteSound.Checked;
            Renderer3DSettingsWrapper.PlaySounds = !cmdMuteSound.Checked;
        }

        /// <summary>
        /// On every edit the folds are refreshed, the text is written to the temp file and parsed.
        /// Any exception from FxReader is swallowed, so half-typed text leaves the running preview
        /// alone. Only a read that succeeds restarts the effect. The parsed result is discarded;
        /// only success matters.
        /// </summary>
        private void fxEdit_DocumentChanged(object sender, DocumentEventArgs e)
        {
            fxEdit.Document.FoldingManager.UpdateFolds(null, null);
            if (_tempFx != null)
            {
                fxEdit.SaveFile(_tempFx);
                FxReader fx = new FxReader();
                try
                {
                    fx.Read(_tempFx, "");
                    cmdRestartEffect_Click(this, null);
                }
                catch
                {
                }
            }
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            if (_currentFx != null)
                SaveFxFile(_currentFx, false);
            else
                cmdSaveAs_Click(sender, e);
        }

        /// <summary>
        /// temp true only writes the file; false also adopts filename as the current path and
        /// title.
        /// </summary>
        private void SaveFxFile(string filename, bool temp)
        {
            fxEdit.SaveFile(filename);
            if (!temp)
            {
                UpdateFormTitle(filename);
                _currentFx = filename;
            }
        }

        private void cmdSaveAs_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFx = new SaveFileDialog())
            {
                saveFx.Title = @"Save FX file as";
                saveFx.Filter = @"Effect files (*.fx)|*.fx|All files (*.*)|*.*";
                saveFx.FilterIndex = 0;
                // With _currentFx null, both Path calls return null and the dialog keeps its
                // defaults.
                saveFx.InitialDirectory = Path.GetDirectoryName(_currentFx);
                saveFx.FileName = Path.GetFileName(_currentFx);

                if (saveFx.ShowDialog() == DialogResult.OK)
                    SaveFxFile(saveFx.FileName, false);
            }
        }

        private void FXEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The temp file is deleted before unregistering, so it is not left behind in the
            // system temp folder.
            if (_tempFx != null && File.Exists(_tempFx))
                File.Delete(_tempFx);

            EventDistributor.Instance.UnRegisterComponent(this);
            fxPreview.UnRegisterEventDistributor();
        }

        private void cmdFade_Click(object sender, EventArgs e)
        {
            cmdFade.Checked = !cmdFade.Checked;
            Renderer3DSettingsWrapper.FadeParticles = cmdFade.Checked;
        }

        /// <summary>
        /// Clears the text and the current path, but leaves _tempFx and the model already raised
        /// unchanged.
        /// </summary>
        public void cmdNew_Click(object sender, EventArgs e)
        {
            fxEdit.Text = "";
            fxEdit.Refresh();
            _currentFx = null;
            UpdateFormTitle(_currentFx);
        }

        private void tmStartupLoad_Tick(object sender, EventArgs e)
        {
            // Disabled first so the one-shot timer does not reload the file every second.
            tmStartupLoad.Enabled = false;
            LoadEffect(_startupEffect);
        }

        private void fxPreview_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is loaded; any others are ignored.
            Array a = (Array)e.Data.GetData(DataFormats.FileDrop);

            if (a.Length > 0)
                LoadEffect(a.GetValue(0).ToString());
        }

        private void fxPreview_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; with None, WinForms raises no DragDrop for
            // other data.
            e.Effect = (e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None);
        }

        private void cmdOpen_DropDownOpening(object sender, EventArgs e)
        {
            // The menu is rebuilt from saved settings each time it opens, so it reflects the
            // latest LoadEffect.
            FXEditorSettings settings = new FXEditorSettings();
            cmdOpen.DropDownItems.Clear();
            foreach (string file in LastOpenedFiles.GetRecentlyUsedFiles(settings.RecentFiles))
                cmdOpen.DropDownItems.Add(file, null, OpenRecentFile_Click);
        }

        private void OpenRecentFile_Click(object sender, EventArgs e)
        {
            // A ToolStripItem's ToString returns its Text, which is the path added in
            // cmdOpen_DropDownOpening.
            LoadEffect(sender.ToString());
        }

        private void cmdDay_Click(object sender, EventArgs e)
        {
            // Day and Night are set as a pair, so exactly one of the two is checked after either
            // click.
            fxPreview.UpdateRenderMode(RenderMode.Day, false);
            cmdDay.Checked = true;
            cmdNight.Checked = false;
        }

        private void cmdNight_Click(object sender, EventArgs e)
        {
            fxPreview.UpdateRenderMode(RenderMode.Night, false);
            cmdDay.Checked = false;
            cmdNight.Checked = true;
        }

        private void cmdGrid_Click(object sender, EventArgs e)
        {
            // ToggleGrid flips the renderer's state, so the button only matches it because the
            // constructor seeded Checked from ShowGrid.
            fxPreview.ToggleGrid();
            cmdGrid.Checked = !cmdGrid.Checked;
        }

        private void cmdOptions_Click(object sender, EventArgs e)
        {
            using (OptionsForm optionsForm = new OptionsForm())
            {
                optionsForm.ShowDialog();
                if (optionsForm.DialogResult == DialogResult.OK)
                {
                    SetModeCombobox();
                }
            }
        }

        /// <summary>
        /// Rebuilds the list from the enabled flags in a fixed order. If the preferred version is
        /// enabled it stays selected; otherwise the first entry is selected, and the change handler
        /// stores it as the preferred version. Example: with only FSX and P3Dv4 enabled and FS2004
        /// preferred, FSX is selected and becomes preferred. With none enabled nothing is selected.
        /// </summary>
        private void SetModeCombobox()
        {
            cmbMode.ComboBox.Items.Clear();
            FXEditorSettings s = new FXEditorSettings();
            if (s.FS2004_Enabled)
                cmbMode.ComboBox.Items.Add(FsVersion.FS2004);
            if (s.FSX_Enabled)
                cmbMode.ComboBox.Items.Add(FsVersion.FSX);
            if (s.P3Dv1_Enabled)
                cmbMode.ComboBox.Items.Add(FsVersion.P3Dv1);
            if (s.P3Dv2_Enabled)
                cmbMode.ComboBox.Items.Add(FsVersion.P3Dv2);
            if (s.P3Dv3_Enabled)
                cmbMode.ComboBox.Items.Add(FsVersion.P3Dv3);
            if (s.P3Dv4_Enabled)
                cmbMode.ComboBox.Items.Add(FsVersion.P3Dv4);
            if (s.P3Dv5_Enabled)
                cmbMode.ComboBox.Items.Add(FsVersion.P3Dv5);
            if (s.P3Dv6_Enabled)
                cmbMode.ComboBox.Items.Add(FsVersion.P3Dv6);

            if (cmbMode.ComboBox.Items.Count > 0)
                if (cmbMode.ComboBox.Items.Contains(
                    FsUtilsSettingsWrapper.PreferredFsVersion))
                    cmbMode.ComboBox.SelectedItem =
                        FsUtilsSettingsWrapper.PreferredFsVersion;
                else
                    cmbMode.ComboBox.SelectedIndex = 0;
        }

        private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            FsUtilsSettingsWrapper.PreferredFsVersion =
                (FsVersion)cmbMode.ComboBox.SelectedItem;
        }

        public void cmdRemoveEmitter_Click(object sender, EventArgs e)
        {
            // The caret offset and the full text go to FXManipulator; the editor text is replaced
            // only when RemoveEmitter returns true.
            int caret = fxEdit.ActiveTextAreaControl.Caret.Offset;
            FXManipulator fxm = new FXManipulator(fxEdit.Document.GetText(0, fxEdit.Document.TextLength));
            if (fxm.RemoveEmitter(caret))
                fxEdit.Text = fxm.FXText;
        }

        private void cmdAddTemplate_ButtonClick(object sender, EventArgs e)
        {
            // Clicking the main part of the split button just opens the template list.
            cmdAddTemplate.ShowDropDown();
        }

        private void cmdAddTemplate_DropDownOpening(object sender, EventArgs e)
        {
            cmdAddTemplate.DropDown.Items.Clear();
            foreach (string template in GetTemplates())
            {
                cmdAddTemplate.DropDown.Items.Add(template);
            }
        }

        /// <summary>
        /// Returns template names without extension from the FXTemplates folder beside the
        /// executable; Directory.GetFiles throws if that folder does not exist.
        /// </summary>
        private static List<string> GetTemplates()
        {
            List<string> result = new List<string>();
            string[] files = Directory.GetFiles(Path.Combine(Application.StartupPath, "FXTemplates"), "*.fx");
            foreach (string file in files)
            {
                result.Add(Path.GetFileNameWithoutExtension(file));
            }

            return result;
        }

        private void cmdAddTemplate_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The clicked item's text maps back to its file, FXTemplates/<name>.fx, which is read
            // in full.
            StreamReader sr = new StreamReader(Path.Combine(Application.StartupPath, "FXTemplates", e.ClickedItem.Text + ".fx"));
            string txt = sr.ReadToEnd();
            sr.Close();

            // The template is merged into the current text by FXManipulator, and the whole editor
            // text is then replaced with the result.
            FXManipulator fxm = new FXManipulator(fxEdit.Document.GetText(0, fxEdit.Document.TextLength));
            fxm.AddTemplate(txt);
            fxEdit.Text = fxm.FXText;
        }

        private void cmdGround_Click(object sender, EventArgs e)
        {
            fxPreview.ToggleGround();
            cmdGround.Checked = !cmdGround.Checked;
        }

        private void txtGroundOffset_ValueChanged(object sender, EventArgs e)
        {
            // Both ground handlers send the same axis and offset pair, so changing either one
            // re-applies both. The offset is limited to -100..100 with two decimals in
            // InitializeComponent.
            fxPreview.SetGroundParameters((Axis)cmbGroundUp.SelectedItem, Convert.ToDouble(txtGroundOffset.Value));
        }

        private void cmbGroundUp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs when the constructor sets SelectedItem, which is why the offset is filled
            // in before that.
            fxPreview.SetGroundParameters((Axis)cmbGroundUp.SelectedItem, Convert.ToDouble(txtGroundOffset.Value));
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the timer; the other controls are disposed by the base class through
            // the Controls collection.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires every handler. The checked states and
        /// icon-bar visibility set here are overwritten by the constructor from saved settings, and
        /// tmStartupLoad starts disabled with a 1000 ms interval.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FxEditorForm));
            splitContainer1 = new SplitContainer();
            fxEdit = new TextEditorControl();
            fxPreview = new Renderer3DControl();
            toolStrip1 = new ToolStrip();
            cmdNew = new ToolStripButton();
            cmdOpen = new ToolStripSplitButton();
            cmdSave = new ToolStripButton();
            cmdSaveAs = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            cmdRestartEffect = new ToolStripButton();
            toolStripSeparator6 = new ToolStripSeparator();
            cmdAddTemplate = new ToolStripSplitButton();
            cmdRemoveEmitter = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            cmdMuteSound = new ToolStripButton();
            cmdFade = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            cmdGrid = new ToolStripButton();
            cmdGround = new ToolStripButton();
            cmbGroundUp = new ToolStripComboBox();
            txtGroundOffset = new ToolStripNumericUpDown();
            cmdDay = new ToolStripButton();
            cmdNight = new ToolStripButton();
            toolStripSeparator4 = new ToolStripSeparator();
            toolStripLabel1 = new ToolStripLabel();
            cmbMode = new ToolStripComboBox();
            toolStripSeparator5 = new ToolStripSeparator();
            cmdOptions = new ToolStripButton();
            tmStartupLoad = new Timer(components);
            backgroundWorker1 = new BackgroundWorker();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            //
            // splitContainer1
            //
            splitContainer1.AllowDrop = true;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 25);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(fxEdit);
            splitContainer1.Panel2.Controls.Add(fxPreview);
            splitContainer1.Size = new Size(1131, 513);
            splitContainer1.SplitterDistance = 576;
            splitContainer1.TabIndex = 0;
            //
            // fxEdit
            //
            fxEdit.Dock = DockStyle.Fill;
            fxEdit.IsIconBarVisible = true;
            fxEdit.Location = new Point(0, 0);
            fxEdit.Name = "fxEdit";
            fxEdit.Size = new Size(576, 513);
            fxEdit.TabIndex = 1;
            fxEdit.DocumentChanged += new EventHandler<DocumentEventArgs>(fxEdit_DocumentChanged);
            //
            // fxPreview
            //
            fxPreview.AllowDrop = true;
            fxPreview.Dock = DockStyle.Fill;
            fxPreview.Location = new Point(0, 0);
            fxPreview.Name = "fxPreview";
            fxPreview.ShowToolbar = false;
            fxPreview.Size = new Size(551, 513);
            fxPreview.TabIndex = 1;
            fxPreview.DragDrop += new DragEventHandler(fxPreview_DragDrop);
            fxPreview.DragEnter += new DragEventHandler(fxPreview_DragEnter);
            //
            // toolStrip1
            //
            toolStrip1.Items.AddRange(new ToolStripItem[]
            {
                cmdNew, cmdOpen, cmdSave, cmdSaveAs, toolStripSeparator2, cmdRestartEffect, toolStripSeparator6,
                cmdAddTemplate, cmdRemoveEmitter, toolStripSeparator1, cmdMuteSound, cmdFade, toolStripSeparator3,
                cmdGrid, cmdGround, cmbGroundUp, txtGroundOffset, cmdDay, cmdNight, toolStripSeparator4,
                toolStripLabel1, cmbMode, toolStripSeparator5, cmdOptions
            });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(1131, 25);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            //
            // cmdNew
            //
            cmdNew.Image = (Image)resources.GetObject("cmdNew.Image");
            cmdNew.ImageTransparentColor = Color.Magenta;
            cmdNew.Name = "cmdNew";
            cmdNew.Size = new Size(51, 22);
            cmdNew.Text = "New";
            cmdNew.Click += new EventHandler(cmdNew_Click);
            //
            // cmdOpen
            //
            cmdOpen.Image = (Image)resources.GetObject("cmdOpen.Image");
            cmdOpen.ImageTransparentColor = Color.Magenta;
            cmdOpen.Name = "cmdOpen";
            cmdOpen.Size = new Size(68, 22);
            cmdOpen.Text = "Open";
            cmdOpen.ButtonClick += new EventHandler(cmdOpen_Click);
            cmdOpen.DropDownOpening += new EventHandler(cmdOpen_DropDownOpening);
            //
            // cmdSave
            //
            cmdSave.Image = (Image)resources.GetObject("cmdSave.Image");
            cmdSave.ImageTransparentColor = Color.Magenta;
            cmdSave.Name = "cmdSave";
            cmdSave.Size = new Size(51, 22);
            cmdSave.Text = "Save";
            cmdSave.Click += new EventHandler(cmdSave_Click);
            //
            // cmdSaveAs
            //
            cmdSaveAs.Image = (Image)resources.GetObject("cmdSaveAs.Image");
            cmdSaveAs.ImageTransparentColor = Color.Magenta;
            cmdSaveAs.Name = "cmdSaveAs";
            cmdSaveAs.Size = new Size(65, 22);
            cmdSaveAs.Text = "Save as";
            cmdSaveAs.Click += new EventHandler(cmdSaveAs_Click);
            //
            // toolStripSeparator2
            //
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 25);
            //
            // cmdRestartEffect
            //
            cmdRestartEffect.Image = (Image)resources.GetObject("cmdRestartEffect.Image");
            cmdRestartEffect.ImageTransparentColor = Color.Magenta;
            cmdRestartEffect.Name = "cmdRestartEffect";
            cmdRestartEffect.Size = new Size(96, 22);
            cmdRestartEffect.Text = "Restart effect";
            cmdRestartEffect.Click += new EventHandler(cmdRestartEffect_Click);
            //
            // toolStripSeparator6
            //
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new Size(6, 25);
            //
            // cmdAddTemplate
            //
            cmdAddTemplate.Image = (Image)resources.GetObject("cmdAddTemplate.Image");
            cmdAddTemplate.ImageTransparentColor = Color.Magenta;
            cmdAddTemplate.Name = "cmdAddTemplate";
            cmdAddTemplate.Size = new Size(111, 22);
            cmdAddTemplate.Text = "Add template";
            cmdAddTemplate.ButtonClick += new EventHandler(cmdAddTemplate_ButtonClick);
            cmdAddTemplate.DropDownOpening += new EventHandler(cmdAddTemplate_DropDownOpening);
            cmdAddTemplate.DropDownItemClicked += new ToolStripItemClickedEventHandler(cmdAddTemplate_DropDownItemClicked);
            //
            // cmdRemoveEmitter
            //
            cmdRemoveEmitter.Image = (Image)resources.GetObject("cmdRemoveEmitter.Image");
            cmdRemoveEmitter.ImageTransparentColor = Color.Magenta;
            cmdRemoveEmitter.Name = "cmdRemoveEmitter";
            cmdRemoveEmitter.Size = new Size(111, 22);
            cmdRemoveEmitter.Text = "Remove emitter";
            cmdRemoveEmitter.Click += new EventHandler(cmdRemoveEmitter_Click);
            //
            // toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            //
            // cmdMuteSound
            //
            cmdMuteSound.DisplayStyle = ToolStripItemDisplayStyle.Image;
            cmdMuteSound.Image = (Image)resources.GetObject("cmdMuteSound.Image");
            cmdMuteSound.ImageTransparentColor = Color.Magenta;
            cmdMuteSound.Name = "cmdMuteSound";
            cmdMuteSound.Size = new Size(23, 22);
            cmdMuteSound.Text = "Mute sound";
            cmdMuteSound.Click += new EventHandler(cmdMuteSound_Click);
            //
            // cmdFade
            //
            cmdFade.DisplayStyle = ToolStripItemDisplayStyle.Image;
            cmdFade.Image = (Image)resources.GetObject("cmdFade.Image");
            cmdFade.ImageTransparentColor = Color.Magenta;
            cmdFade.Name = "cmdFade";
            cmdFade.Size = new Size(23, 22);
            cmdFade.Text = "Fade particles";
            cmdFade.Click += new EventHandler(cmdFade_Click);
            //
            // toolStripSeparator3
            //
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 25);
            //
            // cmdGrid
            //
            cmdGrid.Checked = true;
            cmdGrid.CheckState = CheckState.Checked;
            cmdGrid.DisplayStyle = ToolStripItemDisplayStyle.Image;
            cmdGrid.Image = (Image)resources.GetObject("cmdGrid.Image");
            cmdGrid.ImageTransparentColor = Color.Magenta;
            cmdGrid.Name = "cmdGrid";
            cmdGrid.Size = new Size(23, 22);
            cmdGrid.Text = "Display grid";
            cmdGrid.Click += new EventHandler(cmdGrid_Click);
            //
            // cmdGround
            //
            cmdGround.DisplayStyle = ToolStripItemDisplayStyle.Image;
            cmdGround.Image = (Image)resources.GetObject("cmdGround.Image");
            cmdGround.Name = "cmdGround";
            cmdGround.Size = new Size(23, 22);
            cmdGround.Text = "Display plane";
            cmdGround.Click += new EventHandler(cmdGround_Click);
            //
            // cmbGroundUp
            //
            cmbGroundUp.Name = "cmbGroundUp";
            cmbGroundUp.Size = new Size(25, 25);
            cmbGroundUp.SelectedIndexChanged += new EventHandler(cmbGroundUp_SelectedIndexChanged);
            //
            // txtGroundOffset
            //
            txtGroundOffset.Name = "txtGroundOffset";
            txtGroundOffset.Size = new Size(50, 25);
            txtGroundOffset.Value = decimal.Zero;
            txtGroundOffset.NumericUpDownControl.Minimum = new decimal(-100);
            txtGroundOffset.NumericUpDownControl.Maximum = new decimal(100);
            txtGroundOffset.NumericUpDownControl.DecimalPlaces = 2;
            txtGroundOffset.ValueChanged += new EventHandler(txtGroundOffset_ValueChanged);
            //
            // cmdDay
            //
            cmdDay.Checked = true;
            cmdDay.CheckState = CheckState.Checked;
            cmdDay.DisplayStyle = ToolStripItemDisplayStyle.Image;
            cmdDay.Image = (Image)resources.GetObject("cmdDay.Image");
            cmdDay.ImageTransparentColor = Color.Magenta;
            cmdDay.Name = "cmdDay";
            cmdDay.Size = new Size(23, 22);
            cmdDay.Text = "Day mode";
            cmdDay.Click += new EventHandler(cmdDay_Click);
            //
            // cmdNight
            //
            cmdNight.DisplayStyle = ToolStripItemDisplayStyle.Image;
            cmdNight.Image = (Image)resources.GetObject("cmdNight.Image");
            cmdNight.ImageTransparentColor = Color.Magenta;
            cmdNight.Name = "cmdNight";
            cmdNight.Size = new Size(23, 22);
            cmdNight.Text = "Night mode";
            cmdNight.Click += new EventHandler(cmdNight_Click);
            //
            // toolStripSeparator4
            //
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(6, 25);
            //
            // toolStripLabel1
            //
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new Size(38, 22);
            toolStripLabel1.Text = "Mode";
            //
            // cmbMode
            //
            cmbMode.Name = "cmbMode";
            cmbMode.Size = new Size(121, 25);
            cmbMode.SelectedIndexChanged += new EventHandler(cmbMode_SelectedIndexChanged);
            //
            // toolStripSeparator5
            //
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(6, 25);
            //
            // cmdOptions
            //
            cmdOptions.Image = (Image)resources.GetObject("cmdOptions.Image");
            cmdOptions.ImageTransparentColor = Color.Magenta;
            cmdOptions.Name = "cmdOptions";
            cmdOptions.Size = new Size(69, 22);
            cmdOptions.Text = "Options";
            cmdOptions.Click += new EventHandler(cmdOptions_Click);
            //
            // tmStartupLoad
            //
            tmStartupLoad.Interval = 1000;
            tmStartupLoad.Tick += new EventHandler(tmStartupLoad_Tick);
            //
            // FxEditorForm
            //
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1131, 538);
            Controls.Add(splitContainer1);
            Controls.Add(toolStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FxEditorForm";
            Text = "FXEditor";
            FormClosing += new FormClosingEventHandler(FXEditorForm_FormClosing);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DigitalRune.Windows.TextEditor.GUI;
using EvviRex.Interfaces.Events;
using EvviRex.Object.DataModel;
using EvviRex.Object.Renderer;
using EvviRex.ParticleEffects;
using EvviRex.Utils;
using EvviRex.Utils.FS;
using Xunit;

namespace EvviRex.FXEditor.Tests
{
    public class FxEditorFormTests : IDisposable
    {
        /// <summary>
        /// This sample has one emitter with its particle and attributes after a library header. The
        /// tests measure fold offsets and the template renumbering against it.
        /// </summary>
        private static readonly string Effect = Ui.Lines(
            "[Library Effect]", "Lifetime=5", "", "[Emitter.0]", "Rate=1.00, 1.00", "",
            "[Particle.0]", "Type=20", "", "[ParticleAttributes.0]", "Fade In=0.10");

        private FxEditorForm _form;

        public FxEditorFormTests()
        {
            // User-scoped settings persist between runs and between tests, so each test starts
            // from the editor defaults.
            Ui.ResetEditorSettings();
        }

        public void Dispose()
        {
            // This runs only for a form the test built and left open. Closing it deletes the temp
            // copy and unregisters from the distributor, so the next test starts without them.
            if (_form != null && !_form.IsDisposed)
                _form.Close();
        }

        /// <summary>The main form as Program builds it, with no argument, shown on first use.</summary>
        private FxEditorForm Form
        {
            get
            {
                // The form is built on first use, so a test can save settings before this point
                // and the new form reads them. Setting _form to null gives a fresh form, as at a
                // restart.
                if (_form == null)
                {
                    _form = new FxEditorForm(new string[0]);
                    _form.Show();
                }

                return _form;
            }
        }

        private T Item<T>(string name) => Ui.Get<T>(Form, name);
        private void Click(string button) => Item<ToolStripButton>(button).PerformClick();
        private TextEditorControl Editor => Item<TextEditorControl>("fxEdit");
        private Renderer3DControl Preview => Item<Renderer3DControl>("fxPreview");
        private string TempFx => Item<string>("_tempFx");

        private static IEnumerable<string> Headers(string text) =>
            Regex.Matches(text, @"^\[[^\]]*\]", RegexOptions.Multiline).Cast<Match>().Select(match => match.Value);

        /// <summary>
        /// The drag allows Copy and starts at None. The assertions below therefore show what the
        /// drag handlers set.
        /// </summary>
        private static DragEventArgs Drag(IDataObject data) =>
            new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);

        /// <summary>
        /// A real drag needs the mouse, so the protected Control handler is invoked directly. This
        /// raises the preview's DragEnter or DragDrop event as a drop would.
        /// </summary>
        private static void Raise(Control control, string handler, DragEventArgs e) =>
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });

        [Fact]
        public void TheOpenButtonLoadsTheChosenEffect()
        {
            string path = Ui.TempFile(Effect);
            Ui.OnDialog(dialog => Ui.AnswerFileDialog(dialog, path));
            // The button half opens the file dialog. The drop-down half lists the recent files
            // instead.
            Item<ToolStripSplitButton>("cmdOpen").PerformButtonClick();

            Assert.Equal("FXEditor - " + path, Form.Text);
            Assert.Equal(Effect, Editor.Text);
            Assert.Equal(path, new FXEditorSettings().RecentFiles[0]);
            // The preview is handed a temp copy of the effect rather than the user's file.
            Assert.Equal(Effect, File.ReadAllText(TempFx));
            Assert.Equal("New effect", Preview.ChangeDescription);
            Assert.Equal(path, Preview.Model.FilePath);
            Assert.Equal(TempFx, ((AttachedEffect)Preview.Model.RootNode).EffectPath);
        }

        [Fact]
        public void APreviewDropOpensTheFirstFileAndOnlyFilesAreTaken()
        {
            string path = Ui.TempFile(Effect);
            // The second file is empty, so an equal editor text shows that only the first file was
            // opened.
            DragEventArgs files = Drag(new DataObject(DataFormats.FileDrop, new[] { path, Ui.TempFile("") }));
            DragEventArgs text = Drag(new DataObject(DataFormats.Text, path));
            Raise(Preview, "OnDragEnter", files);
            Raise(Preview, "OnDragEnter", text);
            Assert.Equal(DragDropEffects.Copy, files.Effect);
            Assert.Equal(DragDropEffects.None, text.Effect);

            Raise(Preview, "OnDragDrop", files);
            Assert.Equal("FXEditor - " + path, Form.Text);
            Assert.Equal(Effect, Editor.Text);
        }

        [Fact]
        public void TheOpenDropDownListsRecentFilesFirstToLastAndOpensTheClickedOne()
        {
            string older = Ui.TempFile(Effect), newer = Ui.TempFile("[Emitter.0]");
            Form.LoadEffect(older);
            Form.LoadEffect(newer);
            ToolStripSplitButton open = Item<ToolStripSplitButton>("cmdOpen");
            open.ShowDropDown();

            // The newest file is listed first.
            Assert.Equal(new[] { newer, older }, open.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
            open.DropDownItems[1].PerformClick();
            Assert.Equal("FXEditor - " + older, Form.Text);
            Assert.Equal(Effect, Editor.Text);
        }

        [Fact]
        public void NewClearsTheTextAndTheTitle()
        {
            Form.LoadEffect(Ui.TempFile(Effect));
            Click("cmdNew");

            Assert.Equal("", Editor.Text);
            Assert.Equal("FXEditor", Form.Text);
        }

        [Fact]
        public void SaveWritesTheTextToTheCurrentFile()
        {
            string path = Ui.TempFile(Effect);
            Form.LoadEffect(path);
            Editor.Text = Effect + Environment.NewLine + "; edited";
            Click("cmdSave");

            Assert.Equal(Editor.Text, File.ReadAllText(path));
        }

        [Fact]
        public void SaveWithNoCurrentFileSavesAs()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".fx");
            Editor.Text = Effect;
            string dialogTitle = null;
            Ui.OnDialog(dialog =>
            {
                dialogTitle = dialog.Text;
                Ui.AnswerFileDialog(dialog, path);
            });
            Click("cmdSave");

            Assert.Equal("Save FX file as", dialogTitle);
            Assert.Equal(Effect, File.ReadAllText(path));
            Assert.Equal("FXEditor - " + path, Form.Text);
        }

        [Fact]
        public void EditsThatParseRestartThePreviewAndOthersLeaveItOnTheLastValidEffect()
        {
            Form.LoadEffect(Ui.TempFile(Effect));
            string edited = Effect.Replace("Rate=1.00", "Rate=2.00");
            Editor.Text = edited;

            // Loading reports "New effect", while an edit that parses reports "Update effect".
            Assert.Equal("Update effect", Preview.ChangeDescription);
            Assert.Equal(edited, File.ReadAllText(((AttachedEffect)Preview.Model.RootNode).EffectPath));
            ObjectModel lastValid = Preview.Model;

            Editor.Text = edited + Environment.NewLine + "no setting";
            // This text does not parse, so the preview keeps the last model that did.
            Assert.Same(lastValid, Preview.Model);

            Click("cmdRestartEffect");
            // Restart replaces the model even while the current text does not parse.
            Assert.NotSame(lastValid, Preview.Model);
            Assert.Equal("Update effect", Preview.ChangeDescription);
        }

        [Fact]
        public void AddTemplateListsTheTemplatesAndAppendsTheClickedOneRenumbered()
        {
            // The executable here is the test host: the templates that the build puts beside
            // FXEditor.exe and this assembly are copied beside it for the test.
            string folder = Path.Combine(Application.StartupPath, "FXTemplates");
            // The folder is deleted afterwards only if this test created it. A folder that already
            // existed is left in place.
            bool copied = !Directory.Exists(folder);
            if (copied)
            {
                Directory.CreateDirectory(folder);
                foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FXTemplates")))
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }

            try
            {
                Form.LoadEffect(Ui.TempFile(Effect));
                ToolStripSplitButton add = Item<ToolStripSplitButton>("cmdAddTemplate");
                add.PerformButtonClick();
                Assert.Equal(new[] { "Smoke" }, add.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));

                add.DropDownItems[0].PerformClick();
                // The template is appended after the loaded effect, and its sections take the next
                // emitter number, 1.
                Assert.Equal(
                    new[] { "[Library Effect]", "[Emitter.0]", "[Particle.0]", "[ParticleAttributes.0]", "[Emitter.1]", "[Particle.1]", "[ParticleAttributes.1]" },
                    Headers(Editor.Text));
                Assert.EndsWith("Fade Out=0.50", Editor.Text);
            }
            finally
            {
                if (copied)
                    Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void RemoveEmitterRemovesTheOneUnderTheCaretAndNothingBeforeTheFirst()
        {
            Form.LoadEffect(Ui.TempFile(Ui.Lines(
                "[Library Effect]", "[Emitter.0]", "Rate=0", "[Particle.0]", "[Emitter.1]", "Rate=1", "[Particle.1]", "[Emitter.2]", "Rate=2", "[Particle.2]")));
            // Caret.Offset is read-only, so the caret is moved on the text box that is the
            // editor's first child.
            TextBox box = (TextBox)Editor.Controls[0];
            box.SelectionStart = Editor.Text.IndexOf("Rate=1");
            Click("cmdRemoveEmitter");

            string removed = Ui.Lines("[Library Effect]", "[Emitter.0]", "Rate=0", "[Particle.0]", "[Emitter.1]", "Rate=2", "[Particle.1]");
            Assert.Equal(removed, Editor.Text);

            // Offset 0 lies in the library header before any emitter, so nothing is removed.
            box.SelectionStart = 0;
            Click("cmdRemoveEmitter");
            Assert.Equal(removed, Editor.Text);
        }

        [Fact]
        public void FoldsFollowTheSectionsAfterLoadingAndAfterEachEdit()
        {
            Form.LoadEffect(Ui.TempFile(Effect));
            int emitter = Effect.IndexOf("[Emitter.0]");
            // With a single emitter, each of the three sections folds to the end of the text.
            Assert.Equal(
                new[] { ("[Emitter.]", emitter, Effect.Length - emitter), ("[Particle.]", Effect.IndexOf("[Particle.0]"), Effect.Length - Effect.IndexOf("[Particle.0]")),
                        ("[ParticleAttributes.]", Effect.IndexOf("[ParticleAttributes.0]"), Effect.Length - Effect.IndexOf("[ParticleAttributes.0]")) },
                Editor.Document.FoldingManager.Folds.Select(fold => (fold.Name, fold.Offset, fold.Length)));

            // Setting the text recomputes the folds. Emitter 0 now stops one character short of
            // the new header, and the particle and attribute folds make up the other two of the
            // four.
            Editor.Text = Effect + Environment.NewLine + "[Emitter.1]";
            int next = Editor.Text.IndexOf("[Emitter.1]");
            Assert.Equal(
                new[] { ("[Emitter.]", emitter, next - emitter - 1), ("[Emitter.]", next, Editor.Text.Length - next) },
                Editor.Document.FoldingManager.Folds.Take(2).Select(fold => (fold.Name, fold.Offset, fold.Length)));
            Assert.Equal(4, Editor.Document.FoldingManager.Folds.Count);
        }

        [Fact]
        public void PreviewTogglesChangeTheRendererSettings()
        {
            // The renderer settings are not reset between tests, so each assertion is checked
            // against the value found at the start rather than against a default.
            bool sounds = Renderer3DSettingsWrapper.PlaySounds, fade = Renderer3DSettingsWrapper.FadeParticles;
            bool grid = Renderer3DSettingsWrapper.ShowGrid, ground = Renderer3DSettingsWrapper.ShowGround;
            Click("cmdMuteSound");
            Click("cmdFade");
            Click("cmdGrid");
            Click("cmdGround");
            Assert.Equal(!sounds, Renderer3DSettingsWrapper.PlaySounds);
            // A checked mute button means sound is off.
            Assert.Equal(sounds, Item<ToolStripButton>("cmdMuteSound").Checked);
            Assert.Equal(!fade, Renderer3DSettingsWrapper.FadeParticles);
            Assert.Equal(!grid, Renderer3DSettingsWrapper.ShowGrid);
            Assert.Equal(!grid, Item<ToolStripButton>("cmdGrid").Checked);
            Assert.Equal(!ground, Renderer3DSettingsWrapper.ShowGround);

            Click("cmdNight");
            Assert.Equal(RenderMode.Night, Renderer3DSettingsWrapper.RenderMode);
            Assert.False(Item<ToolStripButton>("cmdDay").Checked);
            Click("cmdDay");
            Assert.Equal(RenderMode.Day, Renderer3DSettingsWrapper.RenderMode);
            Assert.False(Item<ToolStripButton>("cmdNight").Checked);

            Item<ToolStripComboBox>("cmbGroundUp").SelectedItem = Axis.Y;
            // The control takes a decimal, which is stored as a double, so 1.5m reads back as 1.5.
            Item<ToolStripNumericUpDown>("txtGroundOffset").Value = 1.5m;
            Assert.Equal(Axis.Y, Renderer3DSettingsWrapper.GroundUp);
            Assert.Equal(1.5, Renderer3DSettingsWrapper.GroundOffset);
        }

        [Fact]
        public void TheStoredGroundOffsetIsKeptAtTheNextStart()
        {
            Item<ToolStripNumericUpDown>("txtGroundOffset").Value = 3m;
            Form.Close();
            _form = null;

            Assert.Equal(3m, Item<ToolStripNumericUpDown>("txtGroundOffset").Value);
            Assert.Equal(3, Renderer3DSettingsWrapper.GroundOffset);
        }

        [Fact]
        public void TheModeListHoldsTheEnabledVersionsAndTheChosenOneSetsTheOpenFolder()
        {
            string fsx = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string p3d = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            FsUtilsSettingsWrapper.FsxPath = fsx;
            FsUtilsSettingsWrapper.P3Dv4Path = p3d;
            // P3Dv6 is not enabled, so building the form replaces the preferred version with the
            // first enabled one, FSX.
            FsUtilsSettingsWrapper.PreferredFsVersion = FsVersion.P3Dv6;
            FXEditorSettings settings = new FXEditorSettings { FSX_Enabled = true, P3Dv4_Enabled = true };
            settings.Save();

            ToolStripComboBox mode = Item<ToolStripComboBox>("cmbMode");
            Assert.Equal(new object[] { FsVersion.FSX, FsVersion.P3Dv4 }, mode.Items.Cast<object>());
            Assert.Equal(FsVersion.FSX, FsUtilsSettingsWrapper.PreferredFsVersion);

            mode.SelectedItem = FsVersion.P3Dv4;
            Assert.Equal(FsVersion.P3Dv4, FsUtilsSettingsWrapper.PreferredFsVersion);
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The open dialog starts in the "effects" folder under the preferred version's
                // simulator folder.
                typeof(FxEditorForm).GetMethod("SetInitialDirectory", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { dialog });
                Assert.Equal(Path.Combine(p3d, "effects"), dialog.InitialDirectory);
            }
        }

        [Fact]
        public void ClosingDeletesTheTempCopyAndLeavesTheDistributor()
        {
            Form.LoadEffect(Ui.TempFile(Effect));
            string temp = TempFx;
            Assert.True(File.Exists(temp));
            Form.Close();

            Assert.False(File.Exists(temp));
            // Neither the form nor its preview may remain registered once the form is closed.
            List<object> registered = Ui.Get<List<object>>(EventDistributor.Instance, "_components");
            Assert.DoesNotContain(Form, registered);
            Assert.DoesNotContain(Preview, registered);
        }
    }
}

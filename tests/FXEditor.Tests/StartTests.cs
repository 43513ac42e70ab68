/*
 * Checks that a file passed as the first command-line argument ends up in the editor text, the
 * window title and the 3D preview once the main form is running.
 */
using System.IO;
using EvviRex.Object.Renderer;
using DigitalRune.Windows.TextEditor.GUI;
using Xunit;

namespace EvviRex.FXEditor.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheFirstArgumentIsOpenedWhenTheStartupTimerFires()
        {
            Ui.ResetEditorSettings();
            string path = Ui.TempFile(Ui.Lines("[Emitter.0]", "Rate=1.00, 1.00"));
            using (FxEditorForm form = new FxEditorForm(new[] { path }))
            {
                form.Show();
                // The file is not open yet when Show returns, so messages are pumped until the
                // title changes, for five seconds at most.
                Ui.Pump(() => form.Text != "FXEditor");

                Assert.Equal("FXEditor - " + path, form.Text);
                Assert.Equal(File.ReadAllText(path), Ui.Get<TextEditorControl>(form, "fxEdit").Text);
                Renderer3DControl preview = Ui.Get<Renderer3DControl>(form, "fxPreview");
                Assert.Equal("New effect", preview.ChangeDescription);
                Assert.Equal(path, preview.Model.FilePath);
                form.Close();
            }
        }
    }
}

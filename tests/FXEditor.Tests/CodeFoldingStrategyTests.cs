using System.Linq;
using DigitalRune.Windows.TextEditor.GUI;
using Xunit;

namespace EvviRex.FXEditor.Tests
{
    public class CodeFoldingStrategyTests
    {
        [Fact]
        public void SectionsOfAnyCaseFoldToTheNextClosingHeaderOrTheEnd()
        {
            string text = Ui.Lines(
                "[EMITTER.0]", "[particle.0]", "[ParticleAttributes.0]", "[Particle.1]", "[Emitter.1]", "[PARTICLEATTRIBUTES.1]", "[Particle.2]");
            int p0 = text.IndexOf("[particle.0]"), a0 = text.IndexOf("[ParticleAttributes.0]"), p1 = text.IndexOf("[Particle.1]");
            int e1 = text.IndexOf("[Emitter.1]"), a1 = text.IndexOf("[PARTICLEATTRIBUTES.1]"), p2 = text.IndexOf("[Particle.2]");
            TextEditorControl editor = new TextEditorControl { Text = text };

            // Headers match in any case, and each fold is named in canonical case with the number
            // dropped. An emitter runs to the next emitter. A particle runs to the next particle
            // or emitter. An attribute section here runs to the next particle. The last of a kind
            // runs to the end. Folds come grouped by kind.
            Assert.Equal(
                new[]
                {
                    ("[Emitter.]", 0, e1 - 1), ("[Emitter.]", e1, text.Length - e1),
                    ("[Particle.]", p0, p1 - p0 - 1), ("[Particle.]", p1, e1 - p1 - 1), ("[Particle.]", p2, text.Length - p2),
                    ("[ParticleAttributes.]", a0, p1 - a0 - 1), ("[ParticleAttributes.]", a1, p2 - a1 - 1)
                },
                new CodeFoldingStrategy().GenerateFolds(editor.Document, null, null).Select(fold => (fold.Name, fold.Offset, fold.Length)));
        }
    }
}

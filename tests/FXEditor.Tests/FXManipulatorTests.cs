using System;
using Xunit;

namespace EvviRex.FXEditor.Tests
{
    public class FXManipulatorTests
    {
        [Fact]
        public void NumberingFollowsTheEmittersAndTagsBeforeTheFirstGetMinusOne()
        {
            // Emitters are renumbered 0, 1, 2 in order of appearance, whatever their old numbers.
            // A particle or attribute tag takes the number of the emitter above it, or -1 before
            // the first emitter. A line that starts with a space is not a header and is left as it
            // is. Case is kept.
            FXManipulator fxm = new FXManipulator(Ui.Lines(
                "[Particle.4]", "[Emitter.3]", "[Particle.3]", "[ParticleAttributes.9]", "[emitter.0]", "[particle.7]", " [Emitter.5]", "[Emitter.8]"));
            fxm.CheckNumbering();

            Assert.Equal(Ui.Lines(
                "[Particle.-1]", "[Emitter.0]", "[Particle.0]", "[ParticleAttributes.0]", "[emitter.1]", "[particle.1]", " [Emitter.5]", "[Emitter.2]"),
                fxm.FXText);
        }

        [Fact]
        public void RemoveEmitterTakesOutTheFirstMiddleOrLastSectionAndRenumbers()
        {
            string text = Ui.Lines("[Emitter.0]", "a=0", "[Emitter.1]", "a=1", "[Emitter.2]", "a=2");

            // A caret on the header, in the section's body or at the very end of the text all
            // select that emitter.
            Assert.Equal(Ui.Lines("[Emitter.0]", "a=1", "[Emitter.1]", "a=2"), Removed(text, text.IndexOf("a=0")));
            Assert.Equal(Ui.Lines("[Emitter.0]", "a=0", "[Emitter.1]", "a=2"), Removed(text, text.IndexOf("[Emitter.1]")));
            Assert.Equal(Ui.Lines("[Emitter.0]", "a=0", "[Emitter.1]", "a=1"), Removed(text, text.Length));
        }

        private static string Removed(string text, int caret)
        {
            FXManipulator fxm = new FXManipulator(text);
            Assert.True(fxm.RemoveEmitter(caret));
            return fxm.FXText;
        }

        [Fact]
        public void TheTagNumberStandsBetweenTheDotAndTheBracket()
        {
            // The number is the text between the dot and the closing bracket. Text that is not a
            // number there throws FormatException.
            Assert.Equal(3, FXManipulator.GetNumber("[particle.3]"));
            Assert.Equal("[emitter.2] x", FXManipulator.ChangeNumber("[emitter.7] x", 2));
            Assert.Throws<FormatException>(() => FXManipulator.GetNumber("[particle.x]"));
        }
    }
}

/*
 * Turns bracketed section headers in the document text into collapsible folds, matching headers
 * case-insensitively. GenerateFolds clears the shared list and runs ScanFolds once per header
 * kind. Each scan adds folds that run from a header to just before the next end header, or to the
 * end of the text.
 */
using DigitalRune.Windows.TextEditor.Document;
using DigitalRune.Windows.TextEditor.Document.Folding;
using System;
using System.Collections.Generic;

namespace EvviRex.FXEditor
{
    class CodeFoldingStrategy : IFoldingStrategy
    {

        List<Fold> folds;
        
        public List<Fold> GenerateFolds(IDocument document, string fileName, object parseInformation)
        {
            folds = new List<Fold>();

            ScanFolds(document, "[Emitter.", "[emitter.");
            // Particle sections close at the next particle or emitter header, whichever comes
            // first.
            ScanFolds(document, "[Particle.", "[particle.", "[emitter.");
            ScanFolds(document, "[ParticleAttributes.", "[particle.", "[emitter.");
            return folds;
        }

        private void ScanFolds(IDocument document, string start, string end, string end2 = "")
        {
            string str = document.GetText(0, document.TextLength).ToLower();
            int startIndex = str.IndexOf(start.ToLower());
            int foldLength = 0;

            while (startIndex != -1)
            {
                // Searching from one past the header stops a header that is also its own end
                // marker, like "[Emitter.", from matching itself.
                int endIndex = str.IndexOf(end.ToLower(), startIndex + 1);
                int end2Index = -1;

                if (end2.Length > 0)
                {
                    end2Index = str.IndexOf(end2.ToLower(), startIndex + 1);
                }

                if (endIndex != -1 || end2Index != -1)
                {
                    if (end2Index == -1)
                    {
                        foldLength = endIndex - startIndex - 1;
                    }
                    else if (endIndex == -1)
                    {
                        foldLength = end2Index - startIndex - 1;
                    }
                    else
                    {
                        // Example: a header at 0 with end markers at 40 and 25 gives length 24,
                        // which leaves out the character just before the marker at 25.
                        foldLength = Math.Min(endIndex, end2Index) - startIndex - 1;
                    }
                }
                else
                {
                    foldLength = document.TextLength - startIndex;
                }

                folds.Add(new Fold(document, startIndex, foldLength, start + "]", false));
                // The next search starts at the end marker, so a header found there can open the
                // next fold.
                startIndex += foldLength + 1;

                // Once past the text no further header can exist, so the loop stops.
                if (startIndex > str.Length)
                {
                    startIndex = -1;
                }
                else
                {
                    startIndex = str.IndexOf(start.ToLower(), startIndex);
                }
                
            }
        }
    }
}

// Stand-in for the DigitalRune text editor control, which no package registry serves here.
// A small working editor on a multiline TextBox, with the members that FXEditor calls; folds
// are kept by the folding manager but not drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DigitalRune.Windows.TextEditor.Document;
using DigitalRune.Windows.TextEditor.Document.Folding;

namespace DigitalRune.Windows.TextEditor.Document
{
    public interface IDocument
    {
        int TextLength { get; }
        FoldingManager FoldingManager { get; }
        string GetText(int offset, int length);
    }

    public class DocumentEventArgs : EventArgs
    {
    }
}

namespace DigitalRune.Windows.TextEditor.Document.Folding
{
    public interface IFoldingStrategy
    {
        List<Fold> GenerateFolds(IDocument document, string fileName, object parseInformation);
    }

    public class Fold
    {
        public Fold(IDocument document, int offset, int length, string name, bool isFolded)
        {
            Offset = offset;
            Length = length;
            Name = name;
        }

        public int Offset { get; }
        public int Length { get; }
        public string Name { get; }
    }

    public class FoldingManager
    {
        private readonly IDocument _document;

        public FoldingManager(IDocument document)
        {
            _document = document;
        }

        public IFoldingStrategy FoldingStrategy { get; set; }

        public List<Fold> Folds { get; private set; } = new List<Fold>();

        public void UpdateFolds(string fileName, object parseInformation)
        {
            Folds = FoldingStrategy?.GenerateFolds(_document, fileName, parseInformation) ?? new List<Fold>();
        }
    }
}

namespace DigitalRune.Windows.TextEditor.GUI
{
    public class TextEditorControl : UserControl
    {
        private readonly TextBox _textBox = new TextBox
        {
            Multiline = true,
            AcceptsTab = true,
            ScrollBars = ScrollBars.Both,
            WordWrap = false,
            Dock = DockStyle.Fill,
            Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9f)
        };

        public TextEditorControl()
        {
            Controls.Add(_textBox);
            Document = new EditorDocument(_textBox);
            ActiveTextAreaControl = new TextAreaControl(_textBox);
            _textBox.TextChanged += (sender, e) => DocumentChanged?.Invoke(this, new DocumentEventArgs());
        }

        public event EventHandler<DocumentEventArgs> DocumentChanged;

        public IDocument Document { get; }

        public TextAreaControl ActiveTextAreaControl { get; }

        public bool IsIconBarVisible { get; set; }

        public override string Text
        {
            get => _textBox.Text;
            set => _textBox.Text = value;
        }

        public void LoadFile(string fileName)
        {
            Text = File.ReadAllText(fileName);
        }

        public void SaveFile(string fileName)
        {
            File.WriteAllText(fileName, Text);
        }

        private class EditorDocument : IDocument
        {
            private readonly TextBox _textBox;

            public EditorDocument(TextBox textBox)
            {
                _textBox = textBox;
                FoldingManager = new FoldingManager(this);
            }

            public int TextLength => _textBox.TextLength;

            public FoldingManager FoldingManager { get; }

            public string GetText(int offset, int length) => _textBox.Text.Substring(offset, length);
        }
    }

    public class TextAreaControl
    {
        public TextAreaControl(TextBox textBox)
        {
            Caret = new Caret(textBox);
        }

        public Caret Caret { get; }
    }

    public class Caret
    {
        private readonly TextBox _textBox;

        public Caret(TextBox textBox)
        {
            _textBox = textBox;
        }

        /// <summary>The caret's character offset in the text.</summary>
        public int Offset => _textBox.SelectionStart;
    }
}

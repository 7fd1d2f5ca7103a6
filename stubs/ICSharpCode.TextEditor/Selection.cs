// Stand-in for ICSharpCode.TextEditor (not served): the selection of the editor control, as
// line/column positions over the document, and the change notice 076 listens to.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor.Document
{
    public interface ISelection
    {
        TextLocation StartPosition { get; }
        TextLocation EndPosition { get; }
        int Offset { get; }
        int EndOffset { get; }
        int Length { get; }
        string SelectedText { get; }
    }

    public class DefaultSelection : ISelection
    {
        private readonly IDocument document;

        public DefaultSelection(IDocument document, TextLocation startPosition, TextLocation endPosition)
        {
            this.document = document;
            StartPosition = startPosition;
            EndPosition = endPosition;
        }

        public TextLocation StartPosition { get; private set; }

        public TextLocation EndPosition { get; private set; }

        public int Offset
        {
            get { return document.PositionToOffset(StartPosition); }
        }

        public int EndOffset
        {
            get { return document.PositionToOffset(EndPosition); }
        }

        public int Length
        {
            get { return EndOffset - Offset; }
        }

        public string SelectedText
        {
            get { return document.GetText(Offset, Length); }
        }
    }

    /// <summary>The TextBox's selection; SelectionChanged fires when it moves or resizes.</summary>
    public class SelectionManager
    {
        private readonly TextBox textBox;
        private readonly IDocument document;
        private int lastStart = -1;
        private int lastLength = -1;

        internal SelectionManager(TextBox textBox, IDocument document)
        {
            this.textBox = textBox;
            this.document = document;
            EventHandler check = (s, e) => CheckChanged();
            textBox.TextChanged += check;
            textBox.MouseUp += (s, e) => CheckChanged();
            textBox.KeyUp += (s, e) => CheckChanged();
            textBox.GotFocus += check;
        }

        public event EventHandler SelectionChanged;

        public bool HasSomethingSelected
        {
            get { return textBox.SelectedText.Length > 0; }
        }

        public string SelectedText
        {
            get { return textBox.SelectedText; }
        }

        /// <summary>The selection (one at most); empty when nothing is selected.</summary>
        public List<ISelection> SelectionCollection
        {
            get
            {
                List<ISelection> selections = new List<ISelection>();
                if (HasSomethingSelected)
                {
                    int start = textBox.SelectionStart;
                    selections.Add(new DefaultSelection(document, document.OffsetToPosition(start),
                        document.OffsetToPosition(start + textBox.SelectedText.Length)));
                }
                return selections;
            }
        }

        /// <summary>Selects the text between the two positions.</summary>
        public void SetSelection(TextLocation startPosition, TextLocation endPosition)
        {
            int start = document.PositionToOffset(startPosition);
            int end = document.PositionToOffset(endPosition);
            textBox.Select(Math.Min(start, end), Math.Abs(end - start));
            textBox.ScrollToCaret();
            CheckChanged();
        }

        private void CheckChanged()
        {
            // SelectionChanged comes only from this check. It runs on text changes, mouse-up,
            // key-up, focus and SetSelection. A selection moved by any other textBox.Select call,
            // such as the one in TextBoxDocument.Replace made after the text is set, is reported
            // only at the next of those events; the library raises the event when its selection is
            // set.
            if (textBox.SelectionStart == lastStart && textBox.SelectedText.Length == lastLength)
                return;
            lastStart = textBox.SelectionStart;
            lastLength = textBox.SelectedText.Length;
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }
    }
}

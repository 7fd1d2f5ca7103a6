// Stand-in for ICSharpCode.TextEditor (not served): the document model of the editor control.
// Offsets and line/column positions over the text the control shows; Insert/Remove edit it and
// DocumentChanged reports every change (typed or programmatic) with its offset, removed length and
// inserted text. Undo/Redo step through the edits.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ICSharpCode.TextEditor.Document
{
    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

    public interface IDocument
    {
        event DocumentEventHandler DocumentChanged;

        string TextContent { get; set; }
        int TextLength { get; }
        int TotalNumberOfLines { get; }
        FoldingManager FoldingManager { get; }

        char GetCharAt(int offset);
        string GetText(int offset, int length);
        void Insert(int offset, string text);
        void Remove(int offset, int length);
        void Replace(int offset, int length, string text);
        int PositionToOffset(TextLocation position);
        TextLocation OffsetToPosition(int offset);
    }

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(IDocument document, int offset, int length, string text)
        {
            Document = document;
            Offset = offset;
            Length = length;
            Text = text;
        }

        public IDocument Document { get; private set; }

        /// <summary>Where the change starts.</summary>
        public int Offset { get; private set; }

        /// <summary>How many characters were removed there.</summary>
        public int Length { get; private set; }

        /// <summary>The text inserted there.</summary>
        public string Text { get; private set; }
    }

    /// <summary>The document over the control's TextBox: the TextBox holds the text.</summary>
    internal class TextBoxDocument : IDocument
    {
        private readonly TextBox textBox;
        private readonly Stack<string> undo = new Stack<string>();
        private readonly Stack<string> redo = new Stack<string>();
        private string lastText = string.Empty;
        private bool replacingAll;

        public TextBoxDocument(TextBox textBox)
        {
            this.textBox = textBox;
            FoldingManager = new FoldingManager(this);
            textBox.TextChanged += TextBox_TextChanged;
        }

        public event DocumentEventHandler DocumentChanged;

        public FoldingManager FoldingManager { get; private set; }

        public string TextContent
        {
            get { return textBox.Text; }
            set { SetAll(value ?? string.Empty, true); }
        }

        public int TextLength
        {
            get { return textBox.TextLength; }
        }

        public int TotalNumberOfLines
        {
            get { return LineStarts(textBox.Text).Count; }
        }

        public bool CanUndo
        {
            get { return undo.Count > 0; }
        }

        public bool CanRedo
        {
            get { return redo.Count > 0; }
        }

        public char GetCharAt(int offset)
        {
            return textBox.Text[offset];
        }

        public string GetText(int offset, int length)
        {
            return textBox.Text.Substring(offset, length);
        }

        public void Insert(int offset, string text)
        {
            Replace(offset, 0, text);
        }

        public void Remove(int offset, int length)
        {
            Replace(offset, length, string.Empty);
        }

        /// <summary>Replaces the span in place; the selection keeps covering the same text.</summary>
        public void Replace(int offset, int length, string text)
        {
            string current = textBox.Text;
            if (offset < 0 || length < 0 || offset + length > current.Length)
                throw new ArgumentOutOfRangeException("offset", "The span lies outside the document.");
            int selectionStart = textBox.SelectionStart;
            int selectionEnd = selectionStart + textBox.SelectedText.Length;
            textBox.Text = current.Substring(0, offset) + text + current.Substring(offset + length);
            textBox.Select(Shift(selectionStart, offset, length, text.Length), Math.Max(0, Shift(selectionEnd, offset, length, text.Length) - Shift(selectionStart, offset, length, text.Length)));
        }

        /// <summary>Offset of a line/column; a column past the line's end is clamped to it.</summary>
        public int PositionToOffset(TextLocation position)
        {
            string text = textBox.Text;
            List<int> starts = LineStarts(text);
            if (position.Line < 0 || position.Line >= starts.Count)
                throw new ArgumentOutOfRangeException("position", "Line " + position.Line + " is not in the document.");
            int lineEnd = position.Line + 1 < starts.Count ? starts[position.Line + 1] : text.Length;
            while (lineEnd > starts[position.Line] && (text[lineEnd - 1] == '\n' || text[lineEnd - 1] == '\r') && position.Line + 1 < starts.Count)
                lineEnd--;
            return Math.Min(starts[position.Line] + Math.Max(0, position.Column), lineEnd);
        }

        public TextLocation OffsetToPosition(int offset)
        {
            List<int> starts = LineStarts(textBox.Text);
            int line = starts.Count - 1;
            while (line > 0 && starts[line] > offset)
                line--;
            return new TextLocation(offset - starts[line], line);
        }

        internal void Load(string text)
        {
            SetAll(text, false);
            undo.Clear();
            redo.Clear();
        }

        internal void Undo()
        {
            if (undo.Count == 0)
                return;
            redo.Push(textBox.Text);
            SetAll(undo.Pop(), false);
        }

        internal void Redo()
        {
            if (redo.Count == 0)
                return;
            undo.Push(textBox.Text);
            SetAll(redo.Pop(), false);
        }

        private void SetAll(string text, bool recordUndo)
        {
            replacingAll = !recordUndo;
            try
            {
                textBox.Text = text;
            }
            finally
            {
                replacingAll = false;
            }
            // TextChanged does not fire when the text is the same, so the snapshot is taken here.
            lastText = textBox.Text;
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            string before = lastText;
            string after = textBox.Text;
            lastText = after;
            if (!replacingAll)
            {
                undo.Push(before);
                redo.Clear();
            }

            // The change is the span between the common start and the common end.
            int start = 0;
            int max = Math.Min(before.Length, after.Length);
            while (start < max && before[start] == after[start])
                start++;
            int end = 0;
            while (end < max - start && before[before.Length - 1 - end] == after[after.Length - 1 - end])
                end++;
            if (DocumentChanged != null)
                DocumentChanged(this, new DocumentEventArgs(this, start, before.Length - start - end, after.Substring(start, after.Length - start - end)));
        }

        private static int Shift(int position, int offset, int removed, int inserted)
        {
            if (position <= offset)
                return position;
            if (position >= offset + removed)
                return position - removed + inserted;
            return offset + inserted;
        }

        /// <summary>Offsets where lines start; a line ends at "\r\n", "\n" or "\r".</summary>
        internal static List<int> LineStarts(string text)
        {
            List<int> starts = new List<int> { 0 };
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    i++;
                if (text[i] == '\n' || text[i] == '\r')
                    starts.Add(i + 1);
            }
            return starts;
        }
    }
}

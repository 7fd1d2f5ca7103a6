// Stand-in for ICSharpCode.TextEditor (not served): the text editor control MOHID Studio's module
// file window (076 ModulePropertiesForm) uses. It shows and edits plain text in a TextBox: load and
// save a file, insert/remove through its Document, selections (Ctrl+A all), cut/copy/paste, undo/redo. No syntax
// highlighting and no folding display (foldings are computed, not drawn). Selection lengths are
// read as SelectedText.Length: Mono's TextBox.SelectionLength miscounts line breaks.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor
{
    public class TextEditorControl : UserControl
    {
        private readonly TextBox textBox;
        private readonly TextAreaControl textAreaControl;
        private readonly TextBoxDocument document;
        private Encoding encoding = new UTF8Encoding(false);

        public TextEditorControl()
        {
            textBox = new TextBox
            {
                Multiline = true,
                AcceptsTab = true,
                AcceptsReturn = true,
                WordWrap = false,
                ScrollBars = ScrollBars.Both,
                HideSelection = false,
                MaxLength = 0,
                Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 10f)
            };
            textBox.KeyDown += (s, e) =>
            {
                OnKeyDown(e);
                if (!e.Handled && e.Control && e.KeyCode == Keys.Z)
                {
                    Undo();
                    e.SuppressKeyPress = true;
                }
                else if (!e.Handled && e.Control && e.KeyCode == Keys.A)
                {
                    // Mono's SelectAll selects nothing when the text ends with a line break.
                    textBox.Select(0, textBox.TextLength);
                    e.SuppressKeyPress = true;
                }
            };
            Controls.Add(textBox);
            document = new TextBoxDocument(textBox);
            textAreaControl = new TextAreaControl(this, textBox, document);
        }

        /// <summary>The file last loaded or saved (or set).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FileName { get; set; }

        [DefaultValue(false)]
        public bool IsReadOnly
        {
            get { return textBox.ReadOnly; }
            set { textBox.ReadOnly = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDocument Document
        {
            get { return document; }
        }

        [Browsable(false)]
        public TextAreaControl ActiveTextAreaControl
        {
            get { return textAreaControl; }
        }

        /// <summary>The whole text.</summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get { return document.TextContent; }
            set { document.TextContent = value; }
        }

        public Encoding Encoding
        {
            get { return encoding; }
            set { encoding = value; }
        }

        /// <summary>
        /// Loads the file's text; with autodetectEncoding the encoding comes from a byte-order mark,
        /// else UTF-8 when the bytes are valid UTF-8, else the system's default code page. The undo
        /// history starts afresh.
        /// </summary>
        public void LoadFile(string fileName, bool autoLoadHighlighting, bool autodetectEncoding)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            Encoding detected = autodetectEncoding ? DetectEncoding(bytes) : encoding;
            int preamble = detected.GetPreamble().Length;
            bool hasPreamble = preamble > 0 && bytes.Length >= preamble && StartsWith(bytes, detected.GetPreamble());
            string text = detected.GetString(bytes, hasPreamble ? preamble : 0, bytes.Length - (hasPreamble ? preamble : 0));

            encoding = detected;
            FileName = fileName;
            document.Load(text);
        }

        /// <summary>Writes the text to the file in the encoding it was loaded with.</summary>
        public void SaveFile(string fileName)
        {
            File.WriteAllText(fileName, document.TextContent, encoding);
            FileName = fileName;
        }

        public void Undo()
        {
            document.Undo();
        }

        public void Redo()
        {
            document.Redo();
        }

        public bool EnableUndo
        {
            get { return document.CanUndo; }
        }

        public bool EnableRedo
        {
            get { return document.CanRedo; }
        }

        private static Encoding DetectEncoding(byte[] bytes)
        {
            foreach (Encoding candidate in new Encoding[] { new UTF8Encoding(true), Encoding.Unicode, Encoding.BigEndianUnicode })
            {
                if (StartsWith(bytes, candidate.GetPreamble()))
                    return candidate;
            }
            try
            {
                new UTF8Encoding(false, true).GetString(bytes);
                return new UTF8Encoding(false);
            }
            catch (DecoderFallbackException)
            {
                return Encoding.Default;
            }
        }

        private static bool StartsWith(byte[] bytes, byte[] prefix)
        {
            if (prefix.Length == 0 || bytes.Length < prefix.Length)
                return false;
            for (int i = 0; i < prefix.Length; i++)
                if (bytes[i] != prefix[i])
                    return false;
            return true;
        }
    }

    /// <summary>The editing area of the control: its document, selections and text area.</summary>
    public class TextAreaControl
    {
        internal TextAreaControl(TextEditorControl owner, TextBox textBox, IDocument document)
        {
            Document = document;
            SelectionManager = new SelectionManager(textBox, document);
            TextArea = new TextArea(owner, textBox);
            Caret = new Caret(textBox);
        }

        public IDocument Document { get; private set; }

        public SelectionManager SelectionManager { get; private set; }

        public TextArea TextArea { get; private set; }

        public Caret Caret { get; private set; }
    }

    /// <summary>The insertion point.</summary>
    public class Caret
    {
        private readonly TextBox textBox;

        internal Caret(TextBox textBox)
        {
            this.textBox = textBox;
        }

        public int Offset
        {
            get { return textBox.SelectionStart; }
        }
    }

    /// <summary>The surface the editor actions work on.</summary>
    public class TextArea
    {
        internal TextArea(TextEditorControl motherTextEditorControl, TextBox textBox)
        {
            MotherTextEditorControl = motherTextEditorControl;
            TextBox = textBox;
        }

        public TextEditorControl MotherTextEditorControl { get; private set; }

        internal TextBox TextBox { get; private set; }
    }

    /// <summary>A line/column position (both 0-based).</summary>
    public struct TextLocation
    {
        public TextLocation(int column, int line) : this()
        {
            Column = column;
            Line = line;
        }

        public int Column { get; set; }

        public int Line { get; set; }

        public override string ToString()
        {
            return "(Line " + Line + ", Col " + Column + ")";
        }
    }
}

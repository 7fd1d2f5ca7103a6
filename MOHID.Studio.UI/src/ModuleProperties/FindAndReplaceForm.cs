/*
 * A tool window that finds and replaces text in a TextEditorControl. ShowFor binds the editor and
 * turns the replace row on or off. The three buttons then call FindNext, Replace and ReplaceAll,
 * which all search for the find box's text through one IndexOf helper, using the case rule from
 * the Match case box. FindNext selects each hit, and Replace checks that selection before changing
 * it, so the two must run in that order. When the user closes the window it is only hidden, so the
 * same instance and its text are used again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Document;

namespace MOHID.Studio.UI.ModuleProperties
{
    /// <summary>
    /// Find and replace box for a module file's text editor. Searches forward from the selection
    /// (or the caret), wrapping round at the end of the document.
    /// </summary>
    public class FindAndReplaceForm : Form
    {
        private readonly TextBox textBoxFind = new TextBox();
        private readonly TextBox textBoxReplace = new TextBox();
        private readonly CheckBox checkBoxMatchCase = new CheckBox { Text = "Match case", AutoSize = true };
        private readonly Button buttonFindNext = new Button { Text = "Find next" };
        private readonly Button buttonReplace = new Button { Text = "Replace" };
        private readonly Button buttonReplaceAll = new Button { Text = "Replace all" };

        public FindAndReplaceForm()
        {
            Text = "Find and Replace";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 110);

            Controls.Add(new Label { Text = "Find:", Location = new Point(8, 11), AutoSize = true });
            Controls.Add(new Label { Text = "Replace:", Location = new Point(8, 39), AutoSize = true });
            textBoxFind.SetBounds(70, 8, 180, 20);
            textBoxReplace.SetBounds(70, 36, 180, 20);
            checkBoxMatchCase.Location = new Point(70, 64);
            buttonFindNext.SetBounds(262, 7, 90, 23);
            buttonReplace.SetBounds(262, 35, 90, 23);
            buttonReplaceAll.SetBounds(262, 63, 90, 23);
            Controls.AddRange(new Control[] { textBoxFind, textBoxReplace, checkBoxMatchCase, buttonFindNext, buttonReplace, buttonReplaceAll });
            AcceptButton = buttonFindNext;

            // FindNext returns -1 when there is no match, but also when the find box is empty or
            // no editor is bound, so all three cases show the not-found message.
            buttonFindNext.Click += (s, e) => { if (FindNext() < 0) NotFound(); };
            buttonReplace.Click += (s, e) => Replace();
            buttonReplaceAll.Click += (s, e) => MessageBox.Show(this, ReplaceAll() + " occurrence(s) replaced.", Text);
        }

        /// <summary>The editor searched.</summary>
        public TextEditorControl Editor { get; set; }

        /// <summary>Shows the box for the editor, with the replace row when replaceMode.</summary>
        public void ShowFor(TextEditorControl editor, bool replaceMode)
        {
            Editor = editor;
            // In find-only mode these controls are disabled, so only Find next can act.
            textBoxReplace.Enabled = buttonReplace.Enabled = buttonReplaceAll.Enabled = replaceMode;
            if (editor.ActiveTextAreaControl.SelectionManager.HasSomethingSelected)
                textBoxFind.Text = editor.ActiveTextAreaControl.SelectionManager.SelectedText;
            if (!Visible)
                Show(editor.FindForm());
            Activate();
        }

        /// <summary>Selects the next match and returns its offset, or -1 when there is none.</summary>
        public int FindNext()
        {
            if (Editor == null || textBoxFind.Text.Length == 0)
                return -1;
            IDocument document = Editor.Document;
            string text = document.TextContent;
            var selections = Editor.ActiveTextAreaControl.SelectionManager.SelectionCollection;
            // Starting at the end of the selection skips the current match, so repeated clicks
            // move forward: a match selected at 10..15 makes the next search start at 15.
            int start = selections.Count > 0 ? selections[0].EndOffset : Editor.ActiveTextAreaControl.Caret.Offset;

            // The clamp keeps the start inside the text for IndexOf; if nothing lies after it, the
            // search wraps to offset 0.
            int found = IndexOf(text, Math.Min(start, text.Length));
            if (found < 0)
                found = IndexOf(text, 0);
            if (found >= 0)
                Editor.ActiveTextAreaControl.SelectionManager.SetSelection(document.OffsetToPosition(found),
                    document.OffsetToPosition(found + textBoxFind.Text.Length));
            return found;
        }

        /// <summary>Replaces the selected match, then finds the next.</summary>
        public void Replace()
        {
            if (Editor == null)
                return;
            var selections = Editor.ActiveTextAreaControl.SelectionManager.SelectionCollection;
            // It replaces only when the selection equals the find text under the current case
            // rule, so a first click with no match selected just finds one.
            if (selections.Count > 0 && string.Equals(selections[0].SelectedText, textBoxFind.Text, Comparison))
                Editor.Document.Replace(selections[0].Offset, selections[0].Length, textBoxReplace.Text);
            if (FindNext() < 0)
                NotFound();
        }

        /// <summary>Replaces every match and returns how many there were.</summary>
        public int ReplaceAll()
        {
            if (Editor == null || textBoxFind.Text.Length == 0)
                return 0;
            int count = 0;
            int offset = IndexOf(Editor.Document.TextContent, 0);
            while (offset >= 0)
            {
                Editor.Document.Replace(offset, textBoxFind.Text.Length, textBoxReplace.Text);
                count++;
                // Searching resumes after the inserted text, so the replacement itself is never
                // matched again. Replacing "a" with "aa" in "a" gives "aa", and the next search
                // starts at 2, the end, so it stops at count 1.
                offset = IndexOf(Editor.Document.TextContent, offset + textBoxReplace.Text.Length);
            }
            return count;
        }

        private StringComparison Comparison
        {
            // Both choices compare ordinally, so the result never depends on culture.
            get { return checkBoxMatchCase.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase; }
        }

        private int IndexOf(string text, int start)
        {
            // Returns -1 for a start beyond the text rather than passing it to string.IndexOf,
            // which throws on such an index.
            return start > text.Length ? -1 : text.IndexOf(textBoxFind.Text, start, Comparison);
        }

        private void NotFound()
        {
            MessageBox.Show(this, "\"" + textBoxFind.Text + "\" was not found.", Text);
        }

        /// <summary>Closing only hides the box, so it keeps its text for the next search.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only closes started by the user are cancelled; closes for any other reason go ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}

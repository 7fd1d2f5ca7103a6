// Stand-in for ICSharpCode.TextEditor (not served): the clipboard edit actions 076 runs on the
// editor's text area.
using ICSharpCode.TextEditor;

namespace ICSharpCode.TextEditor.Actions
{
    public interface IEditAction
    {
        void Execute(TextArea textArea);
    }

    public abstract class AbstractEditAction : IEditAction
    {
        public abstract void Execute(TextArea textArea);
    }

    /// <summary>Moves the selected text to the clipboard.</summary>
    public class Cut : AbstractEditAction
    {
        public override void Execute(TextArea textArea)
        {
            if (!textArea.TextBox.ReadOnly && textArea.TextBox.SelectedText.Length > 0)
                textArea.TextBox.Cut();
        }
    }

    /// <summary>Copies the selected text to the clipboard.</summary>
    public class Copy : AbstractEditAction
    {
        public override void Execute(TextArea textArea)
        {
            if (textArea.TextBox.SelectedText.Length > 0)
                textArea.TextBox.Copy();
        }
    }

    /// <summary>Replaces the selection with the clipboard's text.</summary>
    public class Paste : AbstractEditAction
    {
        public override void Execute(TextArea textArea)
        {
            if (!textArea.TextBox.ReadOnly)
                textArea.TextBox.Paste();
        }
    }
}

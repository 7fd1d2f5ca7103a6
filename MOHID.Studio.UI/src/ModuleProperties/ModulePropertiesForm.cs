/*
 * A dockable editor window for one module input file, shown either as a property grid over an
 * object supplied by the caller or as a text editor on the file whose path is the window title.
 * Load reads that file into the editor, hooks the selection and document change handlers, and
 * starts a FileSystemWatcher on that single file. Edits in either view set a dirty flag that adds
 * an asterisk to the tab text. SaveFile writes through the numerical module in grid mode or saves
 * the editor text otherwise, with the watcher paused so the form's own write does not trigger a
 * reload prompt. A normal close asks to save a dirty file and unhooks everything;
 * CloseWithoutSaving removes the FormClosing handler first so no prompt appears.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using CalviNor.Models.Base;
using CalviNor.Utils;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Actions;
using ICSharpCode.TextEditor.Document;
using WeifenLuo.WinFormsUI.Docking;
using MOHID.Studio.UI.Properties;

namespace MOHID.Studio.UI.ModuleProperties
{
    public partial class ModulePropertiesForm : DockContent
    {
        #region Events

        /// <summary>
        /// Raised with this form as sender whenever the text editor's selection manager reports a
        /// selection change.
        /// </summary>
        public event EventHandler<EventArgs> SelectionChanged;

        #endregion

        #region Attributes and Properties

        /// <summary>
        /// Used only by SaveFile in property grid mode, to write the grid object back to FileName.
        /// </summary>
        private readonly INumericalModule _numericalmodule;

        /// <summary>
        /// Created by Load only when the file exists; if Load closes the form early it stays null,
        /// which is why FormClosing checks it.
        /// </summary>
        private FileSystemWatcher _fileWatcher;
        /// <summary>
        /// Backing field of IsPropertyGridEditor; the setter lets it be true only when the grid has
        /// an object.
        /// </summary>
        private bool _isInPropertyEditorMode;
        /// <summary>
        /// Dirty flag: set by text and grid edits, cleared by load, reload and save; drives the tab
        /// asterisk and the save prompt on close.
        /// </summary>
        private bool _textContentChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// fileName becomes the window Text, which then serves as the path that is loaded, watched
        /// and saved (FileName returns Text).
        /// </summary>
        public ModulePropertiesForm(string fileName, object obj, INumericalModule numericalmodule)
        {
            InitializeComponent();
            KeyPreview = true;
            IsPropertyGridEditor = false;

            Text = fileName;

            // The object must be assigned before IsPropertyGridEditor is set to true, because the
            // setter only accepts true when CanPropertyGridEditor sees a non-null SelectedObject.
            propertyGridControl1.SelectedObject = obj;
            _numericalmodule = numericalmodule;

            if (obj != null)
            {
                IsPropertyGridEditor = true;
            }

        }
        #endregion

        #region Methods


        void ModulePropertiesForm_Load(object sender, EventArgs e)
        {
            // An empty title or a missing file closes the form at once, before any handler or
            // watcher is set up; the file is loaded into the text editor even in grid mode.
            if (Text != string.Empty && File.Exists(Text))
            {
                try
                {
                    textEditorControl1.LoadFile(Text, true, true);
                    _textContentChanged = false;
                    updateTabText();
                }
                catch (Exception exc)
                {
                    // Any load failure is reported with the exception type as caption and the form
                    // closes.
                    MessageBox.Show(exc.Message, exc.GetType().Name);
                    Close();
                    return;
                }
            }
            else
            {
                Close();
                return;
            }

            textEditorControl1.FileName = Text;
            ToolTipText = Text;

            // Region folding is applied once here; UpdateFoldings is called with null arguments to
            // compute folds over the whole loaded document.
            textEditorControl1.Document.FoldingManager.FoldingStrategy = new RegionFoldingStrategy();
            textEditorControl1.Document.FoldingManager.UpdateFoldings(null, null);

            textEditorControl1.ActiveTextAreaControl.SelectionManager.SelectionChanged += SelectionManager_SelectionChanged;
            textEditorControl1.Document.DocumentChanged += Document_DocumentChanged;

            // Watches only last-write changes of this one file; for a title such as
            // D:\runs\Hydro.dat the watcher gets Path D:\runs and Filter Hydro.dat.
            _fileWatcher = new FileSystemWatcher
                                {
                                    Path = Path.GetDirectoryName(Text),
                                    Filter = Path.GetFileName(Text),
                                    NotifyFilter = NotifyFilters.LastWrite,
                                    EnableRaisingEvents = true,
                                    IncludeSubdirectories = false
                                };

            _fileWatcher.Changed += fileWatcher_Changed;

            return;
        }

        /// <summary>
        /// Only Yes reloads; No and Cancel both keep the editor content and dirty flag as they are.
        /// Events are switched off around the reload so it cannot prompt again.
        /// </summary>
        void fileWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            if (MessageBox.Show(string.Format(Resources.ModulePropertiesForm_fileWatcher_Changed_1, Path.GetFileName(Text)), Resources.ModulePropertiesForm_fileWatcher_Changed_File_changed, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                _fileWatcher.EnableRaisingEvents = false;
                reloadTextEditor();
                _fileWatcher.EnableRaisingEvents = true;
            }
        }

        /// <summary>
        /// The watcher raises events off the UI thread, so when needed the reload is posted to the
        /// editor's thread with BeginInvoke and this call returns immediately.
        /// </summary>
        private void reloadTextEditor()
        {
            if (textEditorControl1.InvokeRequired)
            {
                textEditorControl1.BeginInvoke(new MethodInvoker(reloadTextEditor));
            }
            else
            {
                textEditorControl1.LoadFile(Text, true, true);
                _textContentChanged = false;

                updateTabText();
            }
        }

        private void SelectionManager_SelectionChanged(object sender, EventArgs e)
        {
            if (SelectionChanged != null) SelectionChanged(this, new EventArgs());
        }

        private void Document_DocumentChanged(object sender, DocumentEventArgs e)
        {
            // Any text change marks the document dirty, including changes made by the comment and
            // clipboard commands.
            _textContentChanged = true;
            updateTabText();
        }

        /// <summary>
        /// Safe to call from any thread: it reposts itself to the UI thread. A dirty Hydro.dat
        /// shows as "Hydro.dat*", a clean one as "Hydro.dat".
        /// </summary>
        private void updateTabText()
        {
            if(InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(updateTabText));
                return;
            }

            if (_textContentChanged)
                TabText = Path.GetFileName(textEditorControl1.FileName) + "*";
            else
                TabText = Path.GetFileName(textEditorControl1.FileName);

        }


        /// <summary>
        /// Discards unsaved changes: with the FormClosing handler removed, Close runs without the
        /// save prompt. Expects Load to have created the watcher.
        /// </summary>
        public void CloseWithoutSaving()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(CloseWithoutSaving));
                return;
            }

            // Unlink all events and forse close fo the document
            textEditorControl1.ActiveTextAreaControl.SelectionManager.SelectionChanged -= SelectionManager_SelectionChanged;
            textEditorControl1.Document.DocumentChanged -= Document_DocumentChanged;
            _fileWatcher.Changed -= fileWatcher_Changed;

            _fileWatcher.EnableRaisingEvents = false;
            _fileWatcher.Dispose();

            FormClosing -= ModulePropertiesForm_FormClosing;

            Close();
        }

        /// <summary>
        /// Save active file
        /// </summary>
        public void SaveFile()
        {
            // The watcher is off for the whole save and switched back on at the end, so the form's
            // own write does not raise the file-changed prompt.
            _fileWatcher.EnableRaisingEvents = false;

            if (_isInPropertyEditorMode)
            {
                try
                {
                    _numericalmodule.WriteObjectToFile(PropertyEditorObject, FileName);
                }
                catch (Exception e)
                {
                    // Write failures are shown in an error box instead of being thrown to the
                    // caller.
                    MessageBoxHandler.ShowErrorMessage(Resources.ModulePropertiesForm_SaveFile_1 + e.Message, Resources.ModulePropertiesForm_SaveFile_Error, e);
                }
            }
            else
            {
                textEditorControl1.SaveFile(textEditorControl1.FileName);

                // In text mode the saved file is then opened through EnterData with read-write
                // access, saved, and that instance disposed.
                EnterData ed = new EnterData(textEditorControl1.FileName, FileAccess.ReadWrite, false);
                ed.Save();
                ed.Dispose();
            }

            _textContentChanged = false;
            updateTabText();

            _fileWatcher.EnableRaisingEvents = true;
        }

        #region Code Comment and Clipboard

        #region Code Commnt Fortran
        /// <summary>
        /// Add comment in text editor as a language lines
        /// </summary>
        public void CommentSelectedLines()
        {
            // More information: http://ic-sharp.wiki.sourceforge.net/SharpDevelop+Text+Editor+Control

            foreach (ISelection selection in textEditorControl1.ActiveTextAreaControl.SelectionManager.SelectionCollection)
            {
                for (int i = selection.StartPosition.Line; i <= selection.EndPosition.Line; i++)
                {
                    if (i != selection.EndPosition.Line || (i == selection.EndPosition.Line && selection.EndPosition.Column > 0))
                    {
                        // Offset of column 0 of the line; it is recomputed each pass because every
                        // insert shifts later offsets.
                        int idx = textEditorControl1.ActiveTextAreaControl.Document.PositionToOffset(new TextLocation(0, i));
                        textEditorControl1.Document.Insert(idx, @"!");
                    }
                }
            }
        }
        /// <summary>
        /// Remove comment in text editor as a language lines
        /// </summary>
        public void UnCommentSelectedLines()
        {
            foreach (ISelection selection in textEditorControl1.ActiveTextAreaControl.SelectionManager.SelectionCollection)
            {
                for (int i = selection.StartPosition.Line; i <= selection.EndPosition.Line; i++)
                {
                    // Same end-of-selection rule as CommentSelectedLines, so uncommenting undoes
                    // exactly the lines commenting touched.
                    if (i == selection.EndPosition.Line && selection.EndPosition.Column == 0)
                        continue;

                    int idx = textEditorControl1.ActiveTextAreaControl.Document.PositionToOffset(new TextLocation(0, i));

                    // The length check keeps GetCharAt from reading past the end on an empty last
                    // line; only one leading "!" is removed, so "!!x" becomes "!x".
                    if (textEditorControl1.ActiveTextAreaControl.Document.TextLength > idx)
                        if (textEditorControl1.ActiveTextAreaControl.Document.GetCharAt(idx) == '!')
                            textEditorControl1.Document.Remove(idx, 1);
                }

            }
        }
        #endregion

        public void CutSelectedText()
        {
            // Cut, copy and paste go through the editor's own actions on the active text area, so
            // they use its selection and clipboard handling.
            ICSharpCode.TextEditor.Actions.Cut cut = new Cut();
            cut.Execute(textEditorControl1.ActiveTextAreaControl.TextArea);
        }

        public void CopySelectedText()
        {
            ICSharpCode.TextEditor.Actions.Copy copy = new Copy();
            copy.Execute(textEditorControl1.ActiveTextAreaControl.TextArea);
        }

        public void PasteSelectedText()
        {
            ICSharpCode.TextEditor.Actions.Paste paste = new Paste();
            paste.Execute(textEditorControl1.ActiveTextAreaControl.TextArea);
        }

        #endregion


        #endregion


        #region Form Events

        /// <summary>
        /// Yes saves then closes, No closes and drops the changes, Cancel aborts the close and
        /// leaves all handlers attached.
        /// </summary>
        private void ModulePropertiesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_textContentChanged)
            {

                DialogResult dr = MessageBox.Show(Resources.ModulePropertiesForm_ModulePropertiesForm_FormClosing_1 + FileName, Resources.ModulePropertiesForm_ModulePropertiesForm_FormClosing_File_Changed, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (dr == DialogResult.Yes)
                {
                    SaveFile();
                } else if (dr == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Unlink all events and forse close fo the document
            textEditorControl1.ActiveTextAreaControl.SelectionManager.SelectionChanged -= SelectionManager_SelectionChanged;
            textEditorControl1.Document.DocumentChanged -= Document_DocumentChanged;

            // The watcher is null when Load closed the form before creating it.
            if (_fileWatcher == null)
                return;

            _fileWatcher.Changed -= fileWatcher_Changed;

            _fileWatcher.EnableRaisingEvents = false;
            _fileWatcher.Dispose();
        }

        private void ModulePropertiesForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S saves in the property grid too (the text editor's own handler saves the text).
            if (e.Control && e.KeyCode == Keys.S && IsPropertyGridEditor)
                SaveFile();
        }

        /// <summary>
        /// Editor shortcuts: Ctrl+S saves, Ctrl+U undoes and Ctrl+Y redoes.
        /// </summary>
        private void textEditorControl1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
            {
                SaveFile();
            }

            else if (e.Control && e.KeyCode == Keys.U)
            {
                textEditorControl1.Undo();
            }

            else if (e.Control && e.KeyCode == Keys.Y)
            {
                textEditorControl1.Redo();
            }
        }


        public void Undo()
        {
            textEditorControl1.Undo();
        }

        #region PropertyGrid Events

        /// <summary>
        /// Grid edits mark the window dirty just like text edits, so the save prompt and asterisk
        /// cover both views.
        /// </summary>
        private void propertyGridControl1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            _textContentChanged = true;
            updateTabText();
        }

        #endregion

        #endregion

        #region IEditWindowAPI

        #region IModulePropertiesHandler

        /// <summary>
        /// Get the instance of the object selected or a nul value.
        /// </summary>
        public object PropertyEditorObject
        {
            get { return propertyGridControl1.SelectedObject; }
        }

        /// <summary>
        /// Check whether the graphical interface is enable.
        /// </summary>
        public bool IsPropertyGridEditor
        {
            get { return _isInPropertyEditorMode; }
            // A request for true is ignored unless a grid object exists; exactly one of the two
            // controls is then made visible.
            set
            {
                if (CanPropertyGridEditor)
                {
                    _isInPropertyEditorMode = value;
                }
                else
                    _isInPropertyEditorMode = false;

                if (_isInPropertyEditorMode)
                {
                    propertyGridControl1.Visible = true;
                    textEditorControl1.Visible = false;
                }
                else
                {
                    propertyGridControl1.Visible = false;
                    textEditorControl1.Visible = true;
                }
            }
        }

        /// <summary>
        /// Bool value indicating whether can use the property editor.
        /// </summary>
        public bool CanPropertyGridEditor
        {
            get { return !(PropertyEditorObject == null); }
        }

        #endregion

        #region IModulePropertiesForm

        /// <summary>
        /// The window title doubles as the file path, set from the constructor's fileName.
        /// </summary>
        public string FileName { get { return Text; } }
        public bool FileChanged { get { return _textContentChanged; } }

        /// <summary>
        /// Reflects only the text editor's selection; the property grid is not considered.
        /// </summary>
        public bool HasSomeSelection
        {
            get
            {
                if (textEditorControl1.ActiveTextAreaControl.SelectionManager.HasSomethingSelected)
                    return true;

                return false;
            }
        }

        #endregion
        #endregion
    }
}

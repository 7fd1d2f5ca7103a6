using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalviNor.Models.Base;
using Common.Logging;
using MOHID.Studio.UI.ModuleProperties;
using WeifenLuo.WinFormsUI.Docking;

namespace MOHID.Studio.UI
{
    /// <summary>
    /// Keeps the module data files open in the explorer's document area (one ModulePropertiesForm per
    /// file): opens a file (or brings it to the front), saves or closes them all, and passes on the
    /// selection changes of the open editors.
    /// </summary>
    public sealed class ModulePropertiesManager
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ModulePropertiesManager));
        private static readonly ModulePropertiesManager instance = new ModulePropertiesManager();

        private ModulePropertiesManager()
        {
        }

        public static ModulePropertiesManager Instance
        {
            get { return instance; }
        }

        /// <summary>Raised when the text selection of an open editor changes, or another editor is shown.</summary>
        public event EventHandler<EventArgs> SelectionChanged;

        /// <summary>The dock panel the editors open in (the explorer's document area).</summary>
        public DockPanel DockPanel { get; set; }

        /// <summary>The open editors.</summary>
        public IList<ModulePropertiesForm> OpenForms
        {
            get
            {
                if (DockPanel == null)
                    return new List<ModulePropertiesForm>();
                return DockPanel.Contents.OfType<ModulePropertiesForm>().ToList();
            }
        }

        /// <summary>
        /// The editor shown in the active document pane (else in the first document pane that shows one), or
        /// null. The dock panel's ActiveDocument follows the focus, which its documents do not get here (the
        /// explorer is itself a document of the main window): it stays null, or at an editor no longer shown.
        /// </summary>
        public ModulePropertiesForm ActiveForm
        {
            get
            {
                if (DockPanel == null)
                    return null;
                var pane = DockPanel.ActiveDocumentPane ?? DockPanel.Panes.FirstOrDefault(p => p.DockState == DockState.Document && p.ActiveContent != null);
                return (pane != null ? pane.ActiveContent : DockPanel.ActiveDocument) as ModulePropertiesForm;
            }
        }

        /// <summary>
        /// Opens a data file in an editor (or activates the one that has it). With a module that reads
        /// the file into an object, the editor starts in its property grid; otherwise as text.
        /// </summary>
        public ModulePropertiesForm OpenFile(string fileName, INumericalModule module)
        {
            if (DockPanel == null)
                throw new InvalidOperationException("No dock panel to open the file in.");
            var open = OpenForms.FirstOrDefault(f => string.Equals(Path.GetFullPath(f.FileName), Path.GetFullPath(fileName), StringComparison.Ordinal));
            if (open != null)
            {
                open.Activate();
                return open;
            }

            object editorObject = null;
            if (module != null)
            {
                try
                {
                    editorObject = module.GetObjectFromFile(fileName, null);
                }
                catch (Exception ex)
                {
                    // Modules that have no object view throw; the file then opens as text.
                    logger.Debug("No property view for " + fileName + ": " + ex.Message);
                }
            }

            var form = new ModulePropertiesForm(fileName, editorObject, module);
            form.SelectionChanged += (sender, e) => OnSelectionChanged(e);
            // Another tab brought to the front shows its editor: the explorer's buttons follow it.
            form.VisibleChanged += (sender, e) => OnSelectionChanged(e);
            form.Show(DockPanel, DockState.Document);
            return form;
        }

        /// <summary>Saves every open editor with unsaved changes.</summary>
        public void SaveAll()
        {
            foreach (var form in OpenForms.Where(f => f.FileChanged))
                form.SaveFile();
        }

        /// <summary>Closes every open editor (each asks about unsaved changes).</summary>
        public void CloseAll()
        {
            foreach (var form in OpenForms)
                form.Close();
        }

        private void OnSelectionChanged(EventArgs e)
        {
            var handler = SelectionChanged;
            if (handler != null)
                handler(this, e);
        }
    }
}

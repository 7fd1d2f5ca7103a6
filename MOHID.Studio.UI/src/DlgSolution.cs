using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MOHID.Studio.Business;
using MOHID.Studio.Domain;

namespace MOHID.Studio.UI
{
    /// <summary>
    /// Asks for a solution: a new one (a name not used yet) or, with newSolution false, one of the
    /// solutions in the database (a new name may be typed too). The answer is NewSolutionName.
    /// </summary>
    public class DlgSolution : Form
    {
        private readonly ComboBox comboBoxName = new ComboBox();
        private readonly Label labelError = new Label();
        private readonly IList<string> existingNames;
        private readonly bool newName;

        public DlgSolution(bool newSolution)
            : this(newSolution ? "New Solution" : "Open Solution", "Solution name:", SafeNames(() => WorkSpaceManager.Instance.GetSolutionNames()), newSolution)
        {
        }

        /// <summary>The same question for another kind of name (the workspaces use it).</summary>
        protected DlgSolution(string title, string label, IList<string> names, bool askNewName)
        {
            existingNames = names;
            newName = askNewName;

            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 130);

            var labelName = new Label { Text = label, AutoSize = true, Location = new Point(12, 15) };
            comboBoxName.SetBounds(12, 36, 336, 24);
            comboBoxName.DropDownStyle = ComboBoxStyle.DropDown;
            // Mono shows a drop-down combo's text in a single-line box of its own as high as the font, which cuts the
            // cedilla of ç and the tails of g, j, p and y (.NET draws them whole); made multi-line, that box keeps the
            // height of the combo's inside, also after the combo lays it out again.
            var textBox = typeof(ComboBox).GetField("textbox_ctrl", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(comboBoxName) as TextBox;
            if (textBox != null)
            {
                textBox.Multiline = true;
                textBox.SizeChanged += (sender, e) => textBox.Height = comboBoxName.Height - 2 * textBox.Top;
            }
            if (!askNewName)
                comboBoxName.Items.AddRange(names.Cast<object>().ToArray());
            comboBoxName.Name = "comboBoxName";
            labelError.SetBounds(12, 64, 336, 20);
            labelError.ForeColor = Color.DarkRed;

            var buttonOK = new Button { Text = "OK", Name = "buttonOK", Bounds = new Rectangle(192, 92, 75, 26) };
            var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(273, 92, 75, 26) };
            buttonOK.Click += buttonOK_Click;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { labelName, comboBoxName, labelError, buttonOK, buttonCancel });
        }

        /// <summary>The solution name chosen (valid once the dialog closed with OK).</summary>
        public string NewSolutionName
        {
            get { return comboBoxName.Text.Trim(); }
            set { comboBoxName.Text = value; }
        }

        /// <summary>The error text for a name, or an empty string when the name will do.</summary>
        protected virtual string Validate(string name)
        {
            if (newName || !existingNames.Contains(name))
                return ObjectValidator.ValidateSolution(new Solution(name), existingNames.Select(n => new Solution(n) { ID = -1 }).ToList());
            return string.Empty;
        }

        protected static IList<string> SafeNames(Func<IList<string>> names)
        {
            try
            {
                return names();
            }
            catch (Exception ex)
            {
                Common.Logging.LogManager.GetLogger(typeof(DlgSolution)).Error("Cannot read the names from the database", ex);
                return new List<string>();
            }
        }

        protected bool AsksNewName
        {
            get { return newName; }
        }

        protected IList<string> ExistingNames
        {
            get { return existingNames; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string error = Validate(NewSolutionName);
            if (!string.IsNullOrEmpty(error))
            {
                labelError.Text = error;
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>Asks for a workspace: the name to save the current one as, or one of the saved ones to open.</summary>
    public class DlgWorkSpace : DlgSolution
    {
        public DlgWorkSpace(bool save)
            : base(save ? "Save Workspace" : "Open Workspace", "Workspace name:", SafeNames(() => WorkSpaceManager.Instance.GetWorkSpaceNames()), false)
        {
            Save = save;
        }

        public bool Save { get; private set; }

        /// <summary>The workspace name chosen.</summary>
        public string WorkSpaceName
        {
            get { return NewSolutionName; }
        }

        protected override string Validate(string name)
        {
            if (!Save && !ExistingNames.Contains(name))
                return "The workspace " + name + " does not exist";
            if (Save && !ExistingNames.Contains(name))
                return ObjectValidator.ValidateWorkspaceName(name, ExistingNames.Select(n => new WorkSpace(n)).ToList());
            return string.Empty;
        }
    }
}

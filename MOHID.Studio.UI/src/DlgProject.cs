using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MOHID.Studio.Business;
using MOHID.Studio.Domain;

namespace MOHID.Studio.UI
{
    /// <summary>
    /// Asks for a new project: its name, its numerical model (one of the installed ones) and its folder (by default a folder of that
    /// name in the MOHID Studio projects folder).
    /// </summary>
    public class DlgProject : Form
    {
        private readonly TextBox textBoxName = new TextBox();
        private readonly ComboBox comboBoxModel = new ComboBox();
        private readonly TextBox textBoxFolder = new TextBox();
        private readonly Label labelError = new Label();
        private string nameFolder = string.Empty;

        public DlgProject()
        {
            Text = "New Project";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(440, 190);

            Controls.Add(new Label { Text = "Name:", AutoSize = true, Location = new Point(12, 15) });
            textBoxName.SetBounds(110, 12, 318, 22);
            Controls.Add(new Label { Text = "Model:", AutoSize = true, Location = new Point(12, 47) });
            comboBoxModel.SetBounds(110, 44, 318, 22);
            comboBoxModel.DropDownStyle = ComboBoxStyle.DropDownList;
            // Every installed numerical model (MOHID Water, SWAN, Near Shore ...), by its name.
            comboBoxModel.Items.AddRange(SolutionHandler.InstalledModels.Select(m => m.Name).Cast<object>().ToArray());
            if (comboBoxModel.Items.Count > 0)
                comboBoxModel.SelectedIndex = 0;
            Controls.Add(new Label { Text = "Folder:", AutoSize = true, Location = new Point(12, 79) });
            textBoxFolder.SetBounds(110, 76, 236, 22);
            var buttonBrowse = new Button { Text = "Browse...", Bounds = new Rectangle(352, 75, 76, 24) };
            labelError.SetBounds(12, 112, 416, 36);
            labelError.ForeColor = Color.DarkRed;
            var buttonOK = new Button { Text = "OK", Bounds = new Rectangle(272, 154, 75, 26) };
            var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(353, 154, 75, 26) };

            // The folder follows the name only while it holds the folder made from the name (or nothing): a folder
            // typed, pasted or browsed stays as it is.
            textBoxName.TextChanged += (sender, e) =>
            {
                if (textBoxFolder.Text == nameFolder)
                    textBoxFolder.Text = nameFolder = Path.Combine(global::MOHID.Studio.Configuration.Configuration.CurrentConfiguration.StudioProjectsFolder ?? string.Empty, textBoxName.Text.Trim());
            };
            buttonBrowse.Click += (sender, e) =>
            {
                using (var dialog = new FolderBrowserDialog { SelectedPath = textBoxFolder.Text })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        textBoxFolder.Text = dialog.SelectedPath;
                }
            };
            buttonOK.Click += buttonOK_Click;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { textBoxName, comboBoxModel, textBoxFolder, buttonBrowse, labelError, buttonOK, buttonCancel });
        }

        public string ProjectName
        {
            get { return textBoxName.Text.Trim(); }
        }

        /// <summary>The name of the chosen installed model.</summary>
        public string ModelName
        {
            get { return (string)comboBoxModel.SelectedItem; }
        }

        /// <summary>The model type whose name the chosen model has (MOHID Water is MohidWater), else Other.</summary>
        public NumericalModel.ModelTypes ModelType
        {
            get
            {
                return Enum.GetValues(typeof(NumericalModel.ModelTypes)).Cast<NumericalModel.ModelTypes>()
                    .Where(t => t != NumericalModel.ModelTypes.Other && string.Equals(new NumericalModel(t).ModelName, ModelName, StringComparison.OrdinalIgnoreCase))
                    .DefaultIfEmpty(NumericalModel.ModelTypes.Other).First();
            }
        }

        public string RootDirectory
        {
            get { return textBoxFolder.Text.Trim(); }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (ProjectName.Length == 0)
                labelError.Text = "Project Name not specified";
            else if (ModelName == null)
                labelError.Text = "No numerical model is installed";
            else if (RootDirectory.Length == 0 || !Path.IsPathRooted(RootDirectory))
                labelError.Text = "Choose the project folder (a full path)";
            else if (Directory.Exists(RootDirectory) && Directory.EnumerateFileSystemEntries(RootDirectory).Any())
                labelError.Text = "The folder is not empty";
            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}

/*
 * A fixed dialog that collects the settings for one screen shot or for a recording of several,
 * read afterwards through its read-only properties. The constructor builds a three-column table of
 * labelled inputs and a button bar below it. The properties return the inputs as they stand: the
 * text boxes give their raw text, while the file type and the period are limited by their list and
 * range.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;

namespace CalviNor.GoogleEarth.UI
{
    /// <summary>
    /// Where and how the Google Earth window saves its screen shots:
    /// folder, file name, first index (its width sets the zero padding),
    /// file type (appended to the name as given, e.g. ".png"), period in milliseconds between shots of
    /// a recording, title and subtitle written under the image, and whether the plugin's date is shown.
    /// Start closes the dialog with DialogResult.Yes.
    /// </summary>
    public class DlgSaveScreenShot : KryptonForm
    {
        private readonly KryptonTextBox textBoxDirectory = new KryptonTextBox();
        private readonly KryptonTextBox textBoxFileName = new KryptonTextBox { Text = "GoogleEarth" };
        private readonly KryptonTextBox textBoxIndex = new KryptonTextBox { Text = "000" };
        private readonly KryptonComboBox comboBoxType = new KryptonComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Limits the period to 100 ms through 60 s in steps of 100 ms, with 1 s as the default.
        /// </summary>
        private readonly KryptonNumericUpDown numericPeriod = new KryptonNumericUpDown { Minimum = 100, Maximum = 60000, Increment = 100, Value = 1000 };
        private readonly KryptonTextBox textBoxTitle = new KryptonTextBox();
        private readonly KryptonTextBox textBoxSubTitle = new KryptonTextBox();
        private readonly KryptonCheckBox checkBoxDate = new KryptonCheckBox { Checked = true };

        /// <summary>
        /// Defaults to a single shot, with the period disabled.
        /// </summary>
        public DlgSaveScreenShot()
            : this(false)
        {
        }

        /// <param name="recording">True for a recording (a series of shots): the period can be set.</param>
        public DlgSaveScreenShot(bool recording)
        {
            Text = recording ? "Record Screen Shots" : "Save Screen Shot";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 290);
            // The default folder is Figures under ConfigurationBase.MyDocumentsFolder.
            textBoxDirectory.Text = Path.Combine(ConfigurationBase.MyDocumentsFolder, "Figures");
            comboBoxType.Items.AddRange(new object[] { ".png", ".jpg", ".bmp" });
            comboBoxType.SelectedIndex = 0;
            numericPeriod.Enabled = recording;
            checkBoxDate.Values.Text = "Show the date";

            var browse = new KryptonButton();
            browse.Values.Text = "...";
            browse.Click += (s, e) =>
            {
                // The browser opens at the current folder, and the text changes only when the user
                // confirms with OK.
                using (var dialog = new FolderBrowserDialog { SelectedPath = textBoxDirectory.Text })
                    if (dialog.ShowDialog(this) == DialogResult.OK) textBoxDirectory.Text = dialog.SelectedPath;
            };
            var start = new KryptonButton { DialogResult = DialogResult.Yes };
            start.Values.Text = recording ? "Start" : "Save";
            var cancel = new KryptonButton { DialogResult = DialogResult.Cancel };
            cancel.Values.Text = "Cancel";
            // Enter presses the start button and Escape the cancel button; each closes the dialog
            // with its DialogResult.
            AcceptButton = start;
            CancelButton = cancel;

            // The columns are 110 pixels for labels, the rest of the width for inputs, and 40
            // pixels for the browse button.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, Padding = new Padding(6) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40));
            // Each call fills exactly three cells, adding an empty label when there is no extra
            // control. The table places controls cell by cell, so without the filler the next
            // row's label would land in the third column.
            Action<string, Control, Control> row = (label, control, extra) =>
            {
                var l = new KryptonLabel { Anchor = AnchorStyles.Left, AutoSize = true };
                l.Values.Text = label;
                control.Dock = DockStyle.Fill;
                table.Controls.Add(l);
                table.Controls.Add(control);
                if (extra != null) table.Controls.Add(extra); else table.Controls.Add(new Label());
            };
            row("Folder", textBoxDirectory, browse);
            row("File name", textBoxFileName, null);
            row("First index", textBoxIndex, null);
            row("File type", comboBoxType, null);
            row("Period (ms)", numericPeriod, null);
            row("Title", textBoxTitle, null);
            row("Subtitle", textBoxSubTitle, null);
            row("", checkBoxDate, null);
            // Right-to-left flow puts the first button added, Cancel, at the far right, with Start
            // to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(start);
            Controls.Add(table);
            // Added after the table, so the bottom-docked bar is laid out first and the filling
            // table takes the space left above it.
            Controls.Add(buttons);
        }

        public string FileDirectory { get { return textBoxDirectory.Text; } }

        public string FileName { get { return textBoxFileName.Text; } }

        public string FileIndex { get { return textBoxIndex.Text; } }

        public string FileType { get { return (string)comboBoxType.SelectedItem; } }

        public int SavePeriod { get { return (int)numericPeriod.Value; } }

        public string ImageTitle { get { return textBoxTitle.Text; } }

        public string ImageSubTitle { get { return textBoxSubTitle.Text; } }

        public bool DisplayDateTimeOnScreenShot { get { return checkBoxDate.Checked; } }
    }
}

/*
 * Lets the user edit a field campaign's name, start and end. The controls start from the
 * campaign's values and are copied back into it only when OK passes the check. Cancel closes with
 * the campaign untouched, because nothing is written to it before that check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.EnvironmentalMonitoring.UI.Properties;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.EnvironmentalMonitoring.UI
{
    /// <summary>
    /// Edits a field campaign's name and period; OK writes them into the campaign (the caller saves it in its
    /// session, the scope it passes). A campaign needs a name and a period whose start is not after its end.
    /// </summary>
    public class DlgFieldCampaignAddOrEdit : Form
    {
        private readonly FieldCampaign fieldCampaign;
        private readonly TextBox textBoxName = new TextBox { Location = new Point(110, 12), Width = 240 };
        private readonly DateTimePicker dateTimePickerStart = new DateTimePicker { Location = new Point(110, 44), Width = 240, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm" };
        private readonly DateTimePicker dateTimePickerEnd = new DateTimePicker { Location = new Point(110, 76), Width = 240, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm" };

        public DlgFieldCampaignAddOrEdit(ISessionScope scope, FieldCampaign fieldCampaign)
        {
            this.fieldCampaign = fieldCampaign;
            Text = "Field Campaign";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(370, 160);

            // The pickers start at the campaign's stored instants, so editing an existing campaign
            // shows its current period.
            textBoxName.Text = fieldCampaign.Name;
            dateTimePickerStart.Value = fieldCampaign.DateTimeCampaignStart;
            dateTimePickerEnd.Value = fieldCampaign.DateTimeCampaignEnd;

            // OK has no DialogResult of its own, so Enter or a click closes the form only once
            // btnOK_Click accepts the values. Cancel closes at once.
            var buttonOK = new Button { Text = "OK", Location = new Point(194, 118), Width = 75 };
            var buttonCancel = new Button { Text = "Cancel", Location = new Point(275, 118), Width = 75, DialogResult = DialogResult.Cancel };
            buttonOK.Click += btnOK_Click;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Name:", Location = new Point(12, 15), AutoSize = true }, textBoxName,
                new Label { Text = "Start:", Location = new Point(12, 47), AutoSize = true }, dateTimePickerStart,
                new Label { Text = "End:", Location = new Point(12, 79), AutoSize = true }, dateTimePickerEnd,
                buttonOK, buttonCancel
            });
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name, or a start later than the end, shows the warning
            // and keeps the dialog open. A start equal to the end passes.
            if (string.IsNullOrWhiteSpace(textBoxName.Text) || dateTimePickerStart.Value > dateTimePickerEnd.Value)
            {
                MessageBox.Show(Resources.DlgFieldCampaignAddOrEdit_btnOK_Click_Invalid_Field_Campaign, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The name is stored trimmed, so "  A  " becomes "A".
            fieldCampaign.Name = textBoxName.Text.Trim();
            fieldCampaign.DateTimeCampaignStart = dateTimePickerStart.Value;
            fieldCampaign.DateTimeCampaignEnd = dateTimePickerEnd.Value;
            // Setting the result closes the modal dialog and tells the caller the campaign was
            // changed.
            DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Lets the user point the program at a license, either by picking a license file or by typing a
 * serial key, and stores the choice in the current configuration. On load the path box is filled
 * from the configured path, and the Serial radio button switches which of the two groups is
 * enabled. Browse and Validate both check content with LicenseHelper.GetLicenseType, which takes a
 * file path, so a typed key is first written to a file. OK stores the chosen path, hands it to
 * LicenseManager and saves the configuration before the base OK handler runs.
 */
using CalviNor.Generic.UI.Controls;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;
using System;
using System.IO;
using System.Windows.Forms;

namespace CalviNor.LicenseManager.Forms
{
  public partial class DlgLicenseValidator : CalviNor.Generic.UI.Controls.GenericForm
  {
    private KryptonHeaderGroup kryptonHeaderGroup1;
    private KryptonButton kryptonButtonBrowse;
    private KryptonTextBox kryptonTextBoxFilePath;
    private KryptonLabel kryptonLabelLicenseFile;
    private OpenFileDialog openFileDialog;
    private KryptonGroup kryptonGroupSerialValidator;
    private KryptonGroup kryptonGroupFileLocator;
    private KryptonLabel kryptonLabelSerial;
    private KryptonLabel kryptonLabel3;
    private KryptonButton kryptonButtonValidate;

    private KryptonTextBox kryptonTextBoxSerial;
    private KryptonRadioButton kryptonRadioButtonFile;
    private KryptonRadioButton kryptonRadioButtonSerial;
    private SaveFileDialog saveFileDialog;

    public DlgLicenseValidator()
    {
      InitializeComponent();

      ShowBtnOkCancel = true;
      CreateScope = false;
    }

    private void DlgLicenseValidator_Load(object sender, EventArgs e)
    {
      // Replaces the heading loaded from resources with one built from the product title.
      kryptonHeaderGroup1.ValuesPrimary.Heading = ApplicationDetails.ProductTitle + " License";

      kryptonTextBoxFilePath.Text = Configuration.CurrentConfiguration.PathToLicenseFile;
    }

    private void kryptonButtonBrowse_Click(object sender, EventArgs e)
    {
      // A cancelled dialog leaves the current path unchanged.
      if (openFileDialog.ShowDialog() == DialogResult.OK)
      {
        try
        {
          // A rejected file clears the path box, so pressing OK in file mode would then store an
          // empty path.
          if (LicenseHelper.GetLicenseType(openFileDialog.FileName) == LicenseHelper.LicenseTypes.NoLicense)
          {
            MessageBox.Show("Invalid license file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            kryptonTextBoxFilePath.Text = "";
          }
          else
            kryptonTextBoxFilePath.Text = openFileDialog.FileName;
        }
        catch (Exception)
        {
          MessageBox.Show("Error accessing license file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          kryptonTextBoxFilePath.Text = "";
        }
      }
    }

    /// <summary>
    /// The designer wires only the Serial button, but checking File unchecks Serial, which also
    /// raises this event.
    /// </summary>
    private void kryptonRadioButtonSerial_CheckedChanged(object sender, EventArgs e)
    {
      kryptonGroupFileLocator.Enabled = !kryptonRadioButtonSerial.Checked;
      kryptonGroupSerialValidator.Enabled = kryptonRadioButtonSerial.Checked;
    }

    private void kryptonButtonValidate_Click(object sender, EventArgs e)
    {
      // The key text goes into a new temporary file because GetLicenseType reads from a path.
      string filePath = Path.GetTempFileName();
      File.WriteAllText(filePath, kryptonTextBoxSerial.Text);

      if (LicenseHelper.GetLicenseType(filePath) == LicenseHelper.LicenseTypes.NoLicense)
        kryptonLabelSerial.Text = "Invalid Key!";
      else
        kryptonLabelSerial.Text = "Genuine Key!";
    }

    protected override void btnOK_Click(object sender, EventArgs e)
    {
      if (kryptonRadioButtonFile.Checked)
      {
        Configuration.CurrentConfiguration.PathToLicenseFile = kryptonTextBoxFilePath.Text;
      }
      else
      {
        // In serial mode the key is written to a fixed file name in the configuration folder,
        // replacing any file already there.
        Configuration.CurrentConfiguration.PathToLicenseFile = Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "MohidStudioLicense.dat");
        File.WriteAllText(Configuration.CurrentConfiguration.PathToLicenseFile, kryptonTextBoxSerial.Text);
      }

      LicenseManager.LicenseFile = Configuration.CurrentConfiguration.PathToLicenseFile;

      var type = LicenseHelper.GetLicenseType(Configuration.CurrentConfiguration.PathToLicenseFile);

      // Only these five types show the restart notice; any other result, including NoLicense, is
      // still saved without a message.
      if (type == LicenseHelper.LicenseTypes.Express ||
               type == LicenseHelper.LicenseTypes.Professional ||
               type == LicenseHelper.LicenseTypes.ProfessionalUnlimited ||
               type == LicenseHelper.LicenseTypes.Enterprise ||
               type == LicenseHelper.LicenseTypes.Evaluation)
        MessageBox.Show("Please restart " + ApplicationDetails.ProductTitle + " to upgrade for your license.", "License saved", MessageBoxButtons.OK,
          MessageBoxIcon.Information);

      Configuration.CurrentConfiguration.Save();

      base.btnOK_Click(sender, e);
    }

    /// <summary>
    /// This override is empty, so cancelling does not run the base cancel handler.
    /// </summary>
    protected override void btnCancel_Click(object sender, EventArgs e)
    {
    }
  }
}

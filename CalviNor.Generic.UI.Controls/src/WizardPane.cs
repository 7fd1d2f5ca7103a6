/*
 * A user control that carries a caption string in WizardText, which the designer sets to
 * "WizardPane" during InitializeComponent.
 */
#region

using System;
using System.Windows.Forms;

#endregion

namespace CalviNor.Generic.UI.Controls
{
  public partial class WizardPane : UserControl
  {
    #region Private Variables

    private string wizardText;

    #endregion

    #region Object Contructor - WizardPane()

    public WizardPane()
    {
      InitializeComponent();
    }

    #endregion

    #region Public Properties

    public string WizardText
    {
      get { return wizardText; }
      set { wizardText = value; }
    }

    #endregion
  }
}
